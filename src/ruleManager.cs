/*
 * Base behaviour for buttonManager: at Start it looks up a buttonManager on the same GameObject,
 * sets a windowed 1280 by 800 resolution and calls Listing, and every frame it checks for Escape,
 * which quits, and W, which opens a web page.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//imports Monobehaviour model that runs rules with GameObject containers
public class ruleManager : MonoBehaviour
{

    public buttonManager BM; //defines this script access as BM

    // Start is called before the first frame update
    public virtual void Start()
    {

        // GetComponent returns null when the GameObject has no buttonManager.
        BM = GetComponent<buttonManager>();

        Screen.SetResolution(1280, 800, false);
        Listing();
    }

    // Update is called once per frame - does every single frame, caution to use this many times

    void Update()
    {
        //ESC QUITS GAME

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
            Debug.Log("ESC Quit");
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            Application.OpenURL("http://warningpage.example/warning.html");
            Debug.Log("Website Launch");
        }
    }

    public static void Listing()
    {
        List<int> Numbers = new List<int>();

        Numbers.Add(10); //adds to list

        List<string> myStrings = new List<string>();
        myStrings.Add("test1");
        myStrings.Add("Test2");
        
    }

}
