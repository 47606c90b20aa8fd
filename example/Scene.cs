/*
 * The host's part: builds the scene as the Inspector would, a GameObject for every GameObject
 * field and array slot of actionManager (named after the field, slots numbered from 0), a Text for
 * each Text field, and one GameObject holding a ruleManager and a buttonManager; then lets the
 * engine loop call Awake and Start. Command runs one typed line and Status tells what the screen shows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public readonly actionManager game;
    public readonly ruleManager rules;
    public readonly buttonManager buttons;

    // Every GameObject the scripts see, in the order it was built.
    private readonly List<GameObject> objects = new List<GameObject>();

    public Scene()
    {
        EngineLoop.Reset();
        game = new GameObject("GameManager").AddComponent<actionManager>();
        foreach (FieldInfo field in typeof(actionManager).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(game, Add(field.Name, false));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                GameObject[] slots = (GameObject[])field.GetValue(game);
                for (int slot = 0; slot < slots.Length; slot++)
                {
                    slots[slot] = Add(field.Name + slot, false);
                }
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(game, new Text());
            }
        }
        game.winNum = 3;
        game.killNum = 5;
        game.bottomNum = 0;
        game.overNum = 10;

        GameObject holder = new GameObject("RuleManager");
        rules = holder.AddComponent<ruleManager>();
        buttons = holder.AddComponent<buttonManager>();
        buttons.buttonImage = Add("EndTurnButton", true);

        EngineLoop.Begin();
    }

    // Scene objects start hidden, as saved in the scene, and the scripts show them.
    private GameObject Add(string name, bool active)
    {
        GameObject added = new GameObject(name);
        added.SetActive(active);
        objects.Add(added);
        return added;
    }

    public bool Active(string name)
    {
        return objects.Find(found => found.name == name).activeSelf;
    }

    public string Status()
    {
        List<string> active = objects.FindAll(found => found.activeSelf).ConvertAll(found => found.name);
        return "> state=" + game.gameState + " | dialog=" + game.Dialog.text + " | num=" + game.numText.text + " | active=" + string.Join(",", active);
    }

    // A public method without arguments is pressed as a UI button would; set, key and wait are the
    // Inspector, the keyboard and the passing of time.
    public void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 3 && words[0] == "set")
        {
            object target = Owner(words[1]);
            FieldInfo field = target.GetType().GetField(words[1]) ?? throw new ArgumentException("unknown field: " + words[1]);
            field.SetValue(target, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
        }
        else if (words.Length == 2 && words[0] == "key")
        {
            Input.Press(Enum.Parse<KeyCode>(words[1]));
            EngineLoop.Frame();
        }
        else if (words.Length == 2 && words[0] == "wait")
        {
            EngineLoop.Advance(float.Parse(words[1], CultureInfo.InvariantCulture));
        }
        else
        {
            object target = words.Length == 1 ? Owner(words[0]) : null;
            MethodInfo method = target?.GetType().GetMethod(words[0], Type.EmptyTypes) ?? throw new ArgumentException("unknown command: " + line);
            method.Invoke(target, null);
        }
    }

    // The script with a public member of that name: actionManager, else buttonManager.
    private object Owner(string member)
    {
        return typeof(actionManager).GetMember(member).Length > 0 ? game : buttons;
    }
}
