/*
 * Base of actionManager: dice rolls, the word and text tables looked up by category (CATnum) and
 * index (IDPathNum), the story texts shown in Dialog, and the flag that the results steps hand on
 * from one call to the next.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Dice : MonoBehaviour
{

    //each roll is a whole number from 0 to one less than the size of the die, so it can be used as an index
    public int D4roll, D5roll, D6roll, D8roll, D10roll, D12roll, D20roll;

    //where TextUpdate looks: category, node and index
    public int CATnum, NODEnum, IDPathNum;

    public string thisWord;

    public Text Dialog;

    //sentence words; randoTxt starts empty because sentenceRandomizer shows it before any sentence is built
    public string randoTxt = "", n, n2, v, av, av2, aj;

    public bool flag;

    public string TimAction;

    //outcome lines in category 11 follow this order of TimAction values
    private static readonly string[] actions = { "stab", "sex", "poison", "dead", "bug", "book" };

    //text tables by category number
    private static readonly Dictionary<int, string[]> texts = new Dictionary<int, string[]>
    {
        { 4, new[] { "dance", "sing", "run", "cook", "paint", "read", "swim", "jump", "build", "laugh" } }, //verbs
        { 5, new[] { "tiny", "loud", "shiny", "sleepy", "brave" } }, //adjectives
        { 6, new[] { "quickly", "slowly", "happily", "quietly", "boldly", "gently", "wildly", "calmly" } }, //adverbs
        { 8, new[] { //welcome, the last line asks whether to play
            "Welcome, traveller.",
            "Tim watches over the timeline.",
            "Every human Tim meets can change how many people live.",
            "Press the bars as they light up to steer what Tim does.",
            "Three presses on one bar decide the outcome.",
            "Press beside the bars too often and the human is lost.",
            "Take too many moves and a bug in Tim decides for you.",
            "Do you want to play?" } },
        { 9, new[] { //characters
            "Choose a human for Tim to meet: the baby, the teen or the adult.",
            "Tim meets a baby, asleep in its cot.",
            "Tim meets a teen, on the way home from school.",
            "Tim meets an adult, late for work." } },
        { 10, new[] { "Tim has found them.", "Tim is making up his mind." } }, //play
        { 11, new[] { //outcomes, in the order of actions
            "Tim reaches for the knife.",
            "Tim and the human fall in love.",
            "Tim pours poison into the cup.",
            "Too many misses: the human is dead.",
            "Too many moves: a bug in Tim pulls the trigger.",
            "Tim sits down and reads a book instead." } },
        { 12, new[] { //results and endings
            "Results: the timeline has changed and so has the number of people.",
            "Do you want to play again?",
            "Thanks for playing. Back to the start.",
            "Goodbye. Press EXIT to leave." } },
        { 19, new[] { "People alive on Earth:" } }, //people counter
        { 25, new[] { "cake", "music", "coffee", "tea", "soup", "a nap", "a walk", "the news", "a song", "a game",
            "a party", "homework", "breakfast", "lunch", "dinner", "a picnic", "a story", "bed", "a bath", "work" } }, //nouns
        { 27, new[] { "the neighbours", "the whole town", "the kitchen", "the garden", "the office", "the park",
            "the beach", "the library", "the school", "the station", "the market", "the forest" } }, //places
    };

    //ROLLS
    public void rollD4() { D4roll = Random.Range(0, 4); }
    public void rollD5() { D5roll = Random.Range(0, 5); }
    public void rollD6() { D6roll = Random.Range(0, 6); }
    public void rollD8() { D8roll = Random.Range(0, 8); }
    public void rollD10() { D10roll = Random.Range(0, 10); }
    public void rollD12() { D12roll = Random.Range(0, 12); }
    public void rollD20() { D20roll = Random.Range(0, 20); }

    //FLAG
    public void flagTrue() { flag = true; }
    public void flagFalse() { flag = false; }

    //LOOKUP
    public void TextUpdate()
    {
        thisWord = texts[CATnum][IDPathNum];
        Dialog.text = thisWord;
    }

    private void showText(int category, int index)
    {
        CATnum = category;
        IDPathNum = index;
        TextUpdate();
    }

    //coming from another category starts at the first line; step moves on one line, never past the last
    private void storyLine(int category, bool step)
    {
        if (CATnum != category)
        {
            showText(category, 0);
        }
        else
        {
            showText(category, step ? System.Math.Min(IDPathNum + 1, texts[category].Length - 1) : IDPathNum);
        }
    }

    //STORY TEXTS
    public void Welcome() { storyLine(8, true); }
    public void Welcome2() { showText(9, 0); }
    public void chooseBabyH() { showText(9, 1); }
    public void chooseTeenH() { showText(9, 2); }
    public void chooseAdultH() { showText(9, 3); }
    public void foundThem() { storyLine(10, false); }
    public void NextStringNum() { storyLine(10, true); }
    public void WhatToDoWithH() { showText(11, System.Array.IndexOf(actions, TimAction)); }
    public void ResultsTextH() { showText(12, 0); }
    public void StartGame() { showText(12, 1); }
    public void EndText() { showText(12, 2); }
    public void quitText() { showText(12, 3); }

    //back to the state before the first welcome line
    public void resetTexts()
    {
        Dialog.text = "";
        thisWord = "";
        CATnum = 0;
        IDPathNum = 0;
    }

}
