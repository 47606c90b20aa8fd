/*
 * Drives the whole game as a string-keyed state machine: Awake resets everything and sets
 * gameState, and every button handler changes a field and then calls checkCHECK, which moves
 * gameState through welcome, character choice, play, win, results and end. During play each press
 * moves a counter, restarts a repeating invoke that pops B1 to B4 at a randomly rolled interval,
 * and lets tally decide whether a bar, the miss limit or the move limit has ended the round.
 * Results chain timed coroutines for the outcome overlay, the time-shift screen and the number
 * counter. Dice rolls and word lookups go through members inherited from Dice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class actionManager : Dice
{
    
    //Clive Object Lists
    public GameObject[] cLIVE = new GameObject[12];

    public GameObject[] ITEM = new GameObject[19];

    /// <summary>
    /// One segment per counted press on bar one; updateGreen1 lights index cONE before the count
    /// rises, so the first press lights index 0.
    /// </summary>
    public GameObject[] greenPowerup1 = new GameObject[3];

    public GameObject[] greenPowerup2 = new GameObject[3];

    public GameObject[] greenPowerup3 = new GameObject[3];

    /// <summary>
    /// Miss segments, lit by updateRed at index miss before miss is incremented; resetPowerbars
    /// clears only the first killNum of them.
    /// </summary>
    public GameObject[] redPowerup = new GameObject[5];

    /// <summary>
    /// Scene objects that are only toggled with SetActive; none is created or destroyed here.
    /// </summary>
    public GameObject i, B1, B2, B3, B4, B5, BG, bYES, bNO, bNEXT, bEXIT, ScreenCanvas, PCBCanvas, MainCanvas, faceAHB,
    faceAHT, faceAHN, faceAHM, faceAHD1, faceAHD2, screen0, screen, STAB, SEX, POISON, SHOOT, DEAD, faces, timeShift,
    confirmClick, faceFlipper, NetDeadUI, circuitView, timView, AH1, AH2, AH3, GlobalDeltaEU1, GlobalDeltaEU2, 
    GlobalDeltaEU3, GlobalDeltaEU4, GlobalDeltaEU5;
    
    public bool view = true;
    
    public Text rText, numText;

    public string playerMove, aiMove;

    public string thisMission;

    /// <summary>
    /// Current step of the state machine in checkCHECK; it is compared with fixed strings, so a
    /// value that matches no block makes checkCHECK do nothing but log it.
    /// </summary>
    public string gameState;

    /// <summary>
    /// statusUpdate is filled once in Awake; screenTemp tells screenFX which overlay to show.
    /// </summary>
    private string statusUpdate, screenTemp;

    /// <summary>
    /// Set by the Yes and No handlers and cleared at the top of checkCHECK before the answer is
    /// acted on.
    /// </summary>
    public bool yeses, noes;

    /// <summary>
    /// storyPlace 0 lets welcome2 show the character buttons, 1 makes playH swap canvases, and
    /// playH then sets 2 so the swap happens once.
    /// </summary>
    public int storyPlace, stringNum;

    /// <summary>
    /// moveCount counts every press, hits and misses alike, and ends the round at overNum; miss
    /// counts background presses and ends it at killNum.
    /// </summary>
    public int moveCount, miss;

    public int CliveCount;

    public float people;

    [HideInInspector] public int playerPoints;

    [HideInInspector] public int aiPoints;

    [HideInInspector][SerializeField] public string result;

    public int itemNum;

    private float HideMultiplier;

    public float BirthMultiplier = 4f;

    //time variables
    public float hideTime = 1f;

    /// <summary>
    /// Pause before the Yes/No buttons appear and before screenFX turns screen0 off.
    /// </summary>
    public float delayTime = 0.5f;

    public float numflip = 0.125f;

    /// <summary>
    /// Presses on one bar that end the round as a win; tally tests with &gt;=.
    /// </summary>
    public int winNum;
    public int killNum;
    public int bottomNum;
    public int overNum;

    /// <summary>
    /// Per-bar press counts, zeroed by intReset and compared with winNum in tally.
    /// </summary>
    public int cONE;
    public int cTWO;
    public int cTHREE;
    public int cFOUR;
    public int cFIVE;

    /// <summary>
    /// Order matters: intReset sets gameState to start, so awake must be assigned after it, and
    /// checkCHECK then only turns awake into welcome because the welcome block is tested before the
    /// awake block.
    /// </summary>
    void Awake()
    {
        //initial people
        people = 7.7f;
        // resetPowerbars loops up to killNum, so it relies on the value set in the Inspector.
        resetPowerbars();
        
        //UI screen set up
        MainCanvas.SetActive(true);
        faceFlipper.SetActive(true); 
        timeShift.SetActive(false);
       
        ScreenCanvas.SetActive(false);
        PCBCanvas.SetActive(false);
        NetDeadUI.SetActive(false);
        updateClives(); 
        //UI Front End confgiuration  
        hideTimFaces();
        screen.SetActive(true);
        
        intReset();
        hideUIButtons();
        hideButtons();
        hButtonsOff(); 
        hideGlobalDelta();

        //ui setup 
        gameState = "awake";
        bNEXT.SetActive(true);
        i.SetActive(false);

        checkCHECK();

        // Built once here, so both logs in resetProgress print these Awake-time values rather than
        // the current ones.
        statusUpdate = ("Game State " + gameState + ", Player " + playerPoints + ", AI Points " + aiPoints + ", String Number " + stringNum + ", Button1 " + cONE + ", Button2 " + cTWO + ", Button3 " + cTHREE + ", misses " + miss);

    }
    
    // SENTENCE DISPLAY FUNCTIONS
    public IEnumerator randoTextReader() {

        // The sentence is built in four timed steps (noun, verb, adverb, place) with waits of 1,
        // 0.5, 0.5 and 2 seconds; the exit button stays hidden until resetText blanks Dialog about
        // four seconds after the start.
        bEXIT.SetActive(false);
        nText();
        randoTxt = ("It's time for " + n);

        Dialog.text = randoTxt.ToString();
        yield return new WaitForSeconds(1f);

        vText();

        randoTxt = (randoTxt + " to " + v);

        Dialog.text = randoTxt.ToString();
        yield return new WaitForSeconds(.5f);

        av2Text();

        randoTxt = (randoTxt + " " + av2);

        Dialog.text = randoTxt.ToString();
        yield return new WaitForSeconds(.5f);

        n2Text();


        randoTxt = (randoTxt + " with " + n2);

        Dialog.text = randoTxt.ToString();
        yield return new WaitForSeconds(2f);

        // Clears randoTxt and every word field, so the Dialog write below empties the box.
        resetText();

        Dialog.text = randoTxt.ToString();
        bEXIT.SetActive(true);

    }


    /// <summary>
    /// StartCoroutine runs the reader up to its first wait before returning, so the next line
    /// rewrites the opening phrase that is already shown.
    /// </summary>
    public void sentenceRandomizer()
    {

        StartCoroutine(randoTextReader());
        Dialog.text = randoTxt.ToString();
        Debug.Log(n + av + v + av + n2);

    }
    

    //TEXT FUNCTIONS
    public void nText()
    {
        // Every word picker follows the same order: roll the die, set CATnum and NODEnum, copy the
        // roll into IDPathNum, call TextUpdate, then read thisWord; rolling after the IDPathNum
        // assignment would look up the previous roll.
        rollD20();
        CATnum = 25; //noun
        NODEnum = 3;
        IDPathNum = D20roll; 
        TextUpdate(); 
        n = thisWord;
    }

    public void n2Text()
    {
        CATnum = 27; //location
        NODEnum = 3;
        rollD12();
        IDPathNum = D12roll; 
        TextUpdate(); 
        n2 = thisWord;
    }

    public void avText()
    {
        rollD8();
        CATnum = 6; //adverb
        NODEnum = 6;
        IDPathNum = D8roll;
        TextUpdate(); 
        av = thisWord;
    }

    public void av2Text()
    {
        rollD8();
        CATnum = 6; //adverb
        NODEnum = 6;
        IDPathNum = D8roll;
        TextUpdate(); 
        av2 = thisWord;
    }

    public void vText()
    {
        rollD10();
        CATnum = 4; //verb
        NODEnum = 4;
        IDPathNum = D10roll;
        TextUpdate(); 
        v = thisWord;
    }

    public void ajText()
    {
        rollD5();
        CATnum = 5; //adjective
        NODEnum = 5;
        IDPathNum = D5roll;
        TextUpdate(); 
        aj = thisWord;

    }

    //ANIMATIONS
    public void toggleWindows()
    {
        //NPC PCB toggle
        if (view == true)
        {
            // view true shows the character view and hides the circuit view; false does the
            // reverse.
            timView.SetActive(true);
            circuitView.SetActive(false);
        }

        if (view == false)
        {
            timView.SetActive(false);
            circuitView.SetActive(true);
        }

    }

    public void ButtonRythem()
    {
        // Rolls 0 to 3 show B1 to B4; any other roll shows none. Nothing is hidden here, so
        // several may be visible until HideDelay or the next press hides them.
        rollD4();

        if (D4roll == 0)
        {
            B1.SetActive(true);
        }

        if (D4roll == 1)
        {
            B2.SetActive(true);
        }

        if (D4roll == 2)
        {
            B3.SetActive(true);
        }

        if (D4roll == 3)
        {
            B4.SetActive(true);
        }

    }

    public void buttonPop()
    {
        // Cancelling first keeps a single repeating ButtonRythem; otherwise each press would add
        // another schedule and pops would multiply.
        CancelInvoke("ButtonRythem");
        hideButtons();
        // The interval is the hideTime rolled after the previous press, while HideDelay rolls the
        // next one. Example: hideTime 1 pops every second now, and a D6roll of 2 makes the
        // following press pop every 0.4 seconds.
        InvokeRepeating("ButtonRythem", hideTime, hideTime);
        StartCoroutine(HideDelay());

    }

    public void calculateHide()
    {
        // D6roll 0 to 5 maps to 0.7, 1, 0.4, 1.25, 1.75 and 1.5 seconds; any other roll keeps the
        // default of 1. A roll of 4 gives 1.75.
        float calculator = 1f;

        rollD6();

        if (D6roll == 0)
        {
            calculator = .7f;
        }

        if (D6roll == 1)
        {
            calculator = 1f;
        }

        if (D6roll == 2)
        {
            calculator = .4f;
        }

        if (D6roll == 3)
        {
            calculator = 1.25f;
        }

        if (D6roll == 4)
        {
            calculator = 1.75f;
        }

        if (D6roll == 5)
        {
            calculator = 1.5f;
        }

        hideTime = calculator;

    }

    public IEnumerator HideDelay()
    {
        // The next interval is chosen before the wait; two seconds after each press every button
        // is hidden, though the repeating pop keeps running.
        calculateHide();
        yield return new WaitForSeconds(2f); //set delay to however many seconds you want to wait

        hideButtons();


    }

    public void hideButtons()
    {
        B1.SetActive(false);
        B2.SetActive(false);
        B3.SetActive(false);
        B4.SetActive(false);
        B5.SetActive(false);
    }

    public void questionYN()
    {

        StartCoroutine(questionDelay());
    }

    public IEnumerator questionDelay()
    {
        // Clears all UI buttons and overlays first, then Yes and No appear after delayTime.
        hideUIButtons();
        yield return new WaitForSeconds(delayTime); //set delay to however many seconds you want to wait

        bYES.SetActive(true);
        bNO.SetActive(true);

    }
    
    public void timeShiftNow()
    {
        StartCoroutine(timeShiftFX());
    }

    //Time Shift Animation Screen that can't be interfered by player
    public IEnumerator timeShiftFX()
    {
        Debug.Log("timeshiftstart");
        timeShift.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        timeShift.SetActive(false);
        Debug.Log("timeshiftend");
    }

    //TIME Screen FX functions
    public void animateScreen()
    {
        StartCoroutine(screenFX());
    }



    public IEnumerator screenFX()
    {
        // screenTemp picks one overlay, and POISON also shows faceAHD2; overlays stay on until
        // hideUIButtons, while screen0 goes off after delayTime.
        if (screenTemp == "STAB")
        {
            STAB.SetActive(true);
        }

        if (screenTemp == "SEX")
        {
            SEX.SetActive(true);
        }

        if (screenTemp == "POISON")
        {
            POISON.SetActive(true);
            faceAHD2.SetActive(true);
        }

        if (screenTemp == "SHOOT")
        {
            SHOOT.SetActive(true);
        }

        if (screenTemp == "DEAD")
        {
            DEAD.SetActive(true);
        }

        if (screenTemp == "i")
        {
            i.SetActive(true);
        }


        yield return new WaitForSeconds(delayTime); //set delay to however many seconds you want to wait
        screen0.SetActive(false);
    }

    // CLICK CONTROLS

    public void clicked()
    {
        // Shared by every press: count it, restart the pop rhythm, let tally judge the round, then
        // let checkCHECK act on the state; hideButtons runs last, so a press always leaves B1 to
        // B5 hidden until the next pop.
        moveCount++;
        buttonPop(); //Animation
        tally(); //ties moves to actions
        checkCHECK();
        hideButtons();

    }


    public void clickONE()
    {

        // Counts only while cONE is at most winNum; the segment for the current count is lit
        // before the increment, so press one lights greenPowerup1[0].
        if (cONE <= winNum)
        {
            updateGreen1();

            cONE = cONE + 1;

            clicked();
            Debug.Log("ClickONE");
        }


    }

    public void clickTWO()
    {

        if (cTWO <= winNum)
        {
            updateGreen2();

            cTWO = cTWO + 1;

            clicked();
            Debug.Log("ClickTWO");
        }



    }

    public void clickTHREE()
    {

        if (cTHREE <= winNum)
        {
            updateGreen3();

            cTHREE = cTHREE + 1;

            clicked();

            Debug.Log("Click THREE");

        }

    }

    public void clickFOUR()
    {

        // Bars four and five only count presses; they have no segments to light.
        if (cFOUR <= winNum)
        {

            cFOUR = cFOUR + 1;
            clicked();

            Debug.Log("ClickFOUR");

        }
    }

    public void clickFIVE()
    {

        if (cFIVE <= winNum)
        {

            cFIVE = cFIVE + 1;
            clicked();

            Debug.Log("ClickFIVE");

        }
    }


    public void clickBG()
    {
        // Background presses count only during play and while miss is at most killNum. Example
        // with killNum 3: misses light red 0, 1 and 2, and the third leaves miss at 3, so tally
        // ends the round as dead.
        if (gameState == "playH" && miss <= killNum)
        {

            updateRed();
          
            miss = miss + 1;

            aiPoints = aiPoints + 1;
            clicked();
            
        }

    }

    //YES NO Buttons

    public void clickY()
    {
        // Only raises the flag; checkCHECK decides what Yes means in the current state and clears
        // it.
        yeses = true;
        checkCHECK();
    }

    public void clickN()
    {
        noes = true;
        checkCHECK();
    }

    //EXIT + NEXT

    public void clickEXIT()
    {
        Application.Quit();
    }

    /// <summary>
    /// NEXT carries no answer of its own; it just runs checkCHECK once more, which the states that
    /// act on a later call rely on.
    /// </summary>
    public void clickNEXT()
    {
        checkCHECK();
    }

    //HUMAN CODE

    //BUTTONS

    public void AHclick1()
    {
        chooseBabyH();
        faceAHB.SetActive(true);
        AHClick();
    }

    public void AHclick2()
    {
        AHClick();
        chooseTeenH();
        faceAHT.SetActive(true);
    }

        public void AHclick3()
    {
        
        AHClick();
        chooseAdultH();
        faceAHN.SetActive(true);
        
    }

    public void AHClick()
    {
        // Common start of play for all three characters: storyPlace 1 and playH make checkCHECK
        // swap to the play canvas and show B1 to B3, and screen0 is turned back on after that
        // call.
        screen.SetActive(false);
        hButtonsOff();
        hideUIButtons();
        storyPlace = 1;
        gameState = "playH";
        checkCHECK();
        screen0.SetActive(true);
    }

    public void AHresults()
    {
        gameState = "results";
        checkCHECK();

    }

    public void tally()
    {
        // Checks run in a fixed order and later matches overwrite TimAction, so the move limit
        // outranks everything. Example: if the press that brings cTWO to winNum also brings
        // moveCount to overNum, TimAction ends as bug, though faceAHM is already shown.
        if (cONE >= winNum)
        {
            TimAction = "stab";
            gameState = "win";

        }

        if (cTWO >= winNum)
        {

            TimAction = "sex";
            gameState = "win";
            hideTimFaces();
            faceAHM.SetActive(true);
        }

        if (cTHREE >= winNum)
        {

            TimAction = "poison";
            gameState = "win";

        }

        if (miss >= killNum)
        {
            TimAction = "dead";
            gameState = "win";
            Debug.Log("AI WINS. KillNum");
        }

        if (moveCount >= overNum)
        {
            TimAction = "bug";
            gameState = "win";
            Debug.Log("Lose. overNum.");
        }

    }

    /// <summary>
    /// Handles the answer flags first, then tests the gameState blocks top to bottom in one pass,
    /// so a block that sets a state tested further down lets that block run in the same call, while
    /// a state tested above waits for the next call. Example: win sets results and the results
    /// block runs at once; quit sets end, but end is tested above quit, so it waits.
    /// </summary>
    public void checkCHECK()
    {

        //accessible at anytime //A1
        Debug.Log(gameState);

        if (yeses == true)
        {

            // Cleared before acting so the nested checkCHECK inside resetProgress does not handle
            // the same answer again.
            yeses = false;

            if (gameState == "welcome")
            {
                gameState = "welcome2"; //welcomeP
            }
         
            if (gameState == "results")
            {
                questionYN();
            }
        
            if (gameState == "end")
            {
                EndText();
                resetProgress();
            }

            if (gameState == "quit")
            {
                quitText();
            }

        }

        if (noes == true)
        {

            noes = false;

            // Any No answer removes all UI buttons and overlays before the state reacts.
            hideUIButtons();

            if (gameState == "welcome")
            {
                gameState = "quit"; //welcomeP
                flagFalse();
            }

            else if (gameState == "results")
            {
                questionYN();
            }
         
            else if (gameState == "end")
            {

                gameState = "quit";

            }
        }


        if (gameState == "welcome")
        {
            Welcome();

            // Yes/No appears only when the lookup left IDPathNum at 7 or more in category 8.
            if (IDPathNum >= 7 && CATnum == 8)
            {
                questionYN();
            }
        }

        if (gameState == "awake")
        {

            // Set after the welcome test, so Welcome itself first runs on the following call.
            gameState = "welcome";
        }


        if (gameState == "welcome2")
        {
            faceFlipper.SetActive(false);
            faces.SetActive(true);
            Welcome2();
            // storyPlace 0 means no character has been picked yet.
            if (storyPlace == 0)
            {
                hideUIButtons();
                hButtonsOn();
            }

        }

        // GAMES
        // PLAYER H RIGHTS THEFT
        if (gameState == "playH")
        {
            hideUIButtons();

            hideClives();

            // First play call only: swap to the play canvas and show B1 to B3; storyPlace becomes
            // 2 right after, so later presses skip this.
            if (storyPlace == 1)
            {
                MainCanvas.SetActive(false);
                PCBCanvas.SetActive(false);
                ScreenCanvas.SetActive(true);

                B1.SetActive(true);
                B2.SetActive(true);
                B3.SetActive(true);

            }

            storyPlace = 2;

            // flagTrue runs after the first press, and while flag is true every press calls
            // foundThem; move three also calls NextStringNum.
            if (moveCount == 1)
            {
                flagTrue();
            }

            if (flag == true)
            {
                foundThem();
            }

            if (moveCount == 3)
            {
                flagTrue();
                NextStringNum();

            }

        }

        if (gameState == "win")
        {

            // Stops the pop rhythm, restores the main canvas, plays the outcome through TIMdoes
            // and hands over to results in the same call.
            CancelInvoke("ButtonRythem");
            hideButtons();
            ScreenCanvas.SetActive(false);
            MainCanvas.SetActive(true);
            PCBCanvas.SetActive(false);
            updateClives();
            GlobalDeltaEU5.SetActive(true);
            flagFalse();
            WhatToDoWithH();
            TIMdoes();
            gameState = "results";

        }

        if (gameState == "results")
        {
            // results, results2 and end each test flag and then call flagTrue or flagFalse
            // themselves, so what a call does depends on what the previous call left; here the
            // outcome step runs only on a call that finds flag already true, such as the NEXT
            // press that TIMdoes enables.
            if (flag == true)
            {
                hideUIButtons();
                timeShiftNow();
                // updateClives wraps CliveCount back to 0 once it reaches 12.
                CliveCount++;
                updateClives();
                NetDead();

                hideTimFaces();
                gameState = "results2";
            }

            flagTrue();
        }

        if (gameState == "results2")
        {
            //Time's Action DONE
            if (flag == false)
            {

                gameState = "end";
            }


            flagFalse();

            //Wait for player reply
        }

        if (gameState == "end")
        {

            NetDeadUI.SetActive(false);

            ResultsTextH();

            if (flag == true)
            {
                StartGame(); //Eg2 TEXT
                hideUIButtons();
                questionYN();
            }

            flagTrue();

        }

        if (gameState == "quit")
        {
            // Stops the pop rhythm so no button appears after quitting; end is set below, but its
            // block is tested earlier, so it runs on the next call.
            CancelInvoke("ButtonRythem");
            hideButtons();

            //reset toggle
            bEXIT.SetActive(true);

            quitText();
            gameState = "end";
        }
    }

    public void TIMdoes()
    {
        // Maps TimAction to an overlay name: bug shows SHOOT and book shows i, the rest use their
        // own names; any other value shows no overlay, but confirmClick and NEXT are always shown.
        if (TimAction == "stab")
        {
            screenTemp = "STAB";
            animateScreen();
        }

        if (TimAction == "sex")
        {
            screenTemp = "SEX";
            animateScreen();
        }

        if (TimAction == "poison")
        {
            screenTemp = "POISON";
            animateScreen();
        }

        if (TimAction == "bug")
        {
            screenTemp = "SHOOT";
            animateScreen();
        }

        if (TimAction == "book")
        {
            screenTemp = "i";
            animateScreen();
        }

        if (TimAction == "dead")
        {
            screenTemp = "DEAD";
            animateScreen();
        }

        confirmClick.SetActive(true);
        bNEXT.SetActive(true);
    }

    //Toggle AH Screen buttons
    public void hButtonsOn()
    {
        AH1.SetActive(true);
        AH2.SetActive(true);
        AH3.SetActive(true);
    }

    public void hButtonsOff()
    {
        AH1.SetActive(false);
        AH2.SetActive(false);
        AH3.SetActive(false);
    }

    //MISC TOGGLE FUNCTIONS

    public void hideUIButtons()
    {
        bEXIT.SetActive(false);
        bNEXT.SetActive(false);
        bNO.SetActive(false);
        bYES.SetActive(false);
        STAB.SetActive(false);
        SEX.SetActive(false);
        POISON.SetActive(false);
        SHOOT.SetActive(false);
        DEAD.SetActive(false);
        i.SetActive(false);

    }

    public void hideClives()
    {
        for (int i = 0; i < 12; i++)
        {
            cLIVE[i].SetActive(false);
        }

    }

    //RESET FUNCTIONS

    void intReset()
    {
        //Local Variable Reset
        flagFalse();

        yeses = false;
        noes = false;
        itemNum = 0;
        playerPoints = 0;
        aiPoints = 0;
        stringNum = 0;
        moveCount = 0;
        cONE = 0;
        cTWO = 0;
        cTHREE = 0;
        cFOUR = 0;
        cFIVE = 0;
        miss = 0;
        // WaitForSeconds and InvokeRepeating run on scaled time, so every timer here depends on
        // this value.
        Time.timeScale = 1;
        HideMultiplier = 1f;
        hideTime = 1f;
        storyPlace = 0;
        TimAction = "start";
        gameState = "start";


    }
    
    void resetProgress()
    {
        // Full return to the welcome flow: counters and visuals are cleared, then awake is set and
        // checkCHECK turns it into welcome.
        resetPowerbars();
        Debug.Log(statusUpdate);
        intReset();
        playerMove = null;
        aiMove = null;
        CancelInvoke("ButtonRythem");
        hideButtons();
        hButtonsOff();
        hideUIButtons();
        hideGlobalDelta();

        resetTexts();
        hideTimFaces();
        screen.SetActive(true);
        NetDeadUI.SetActive(false);

        // start matches no checkCHECK block; it is overwritten with awake a few lines below.
        gameState = "start";

        Debug.Log(statusUpdate);

        Debug.Log("Local Stats Reset to Zero");

        gameState = "awake";
        bNEXT.SetActive(true);
        i.SetActive(false);

        checkCHECK();

    }

    public void resetText()
    {
        randoTxt = "";
        Dialog.text = randoTxt.ToString();
        n = "";
        n2 = "";
        v = "";
        aj = "";
        av = "";
        av2 = "";

    }

    //Resets Time Protection Circle

    public void hideGlobalDelta()
    {
        GlobalDeltaEU1.SetActive(false);
        GlobalDeltaEU2.SetActive(false);
        GlobalDeltaEU3.SetActive(false);
        GlobalDeltaEU4.SetActive(false);
        GlobalDeltaEU5.SetActive(false);

    }

    public void hideTimFaces()
    {

        faceAHB.SetActive(false);
        faceAHT.SetActive(false);
        faceAHN.SetActive(false);
        faceAHM.SetActive(false);
        faceAHD1.SetActive(false);
        faceAHD2.SetActive(false);
        // Also turns screen0 back on, which screenFX turns off.
        screen0.SetActive(true);

    }

    private void updateClives()
    {
        for (int i = 0; i < 12; i++)
        {
            cLIVE[i].SetActive(false);
        }

        // Keeps the index inside the twelve-entry array: a count of 12 goes back to 0 before
        // cLIVE[CliveCount] is shown.
        if (CliveCount == 12)
        {
            CliveCount = 0;
        }

        cLIVE[CliveCount].SetActive(true);

    }

    //Updates Power Bars
    public void updateRed()
    {

        redPowerup[miss].SetActive(true);

    }

    //Updates Power Bars

    public void updateGreen1()
    {

        greenPowerup1[cONE].SetActive(true);

    }

    public void updateGreen2()
    {

        greenPowerup2[cTWO].SetActive(true);

    }

    public void updateGreen3()
    {

        greenPowerup3[cTHREE].SetActive(true);

    }

    public void resetPowerbars()
    {
        // Clears the first killNum miss segments and every hit segment.
        for (int i = 0; i < killNum; i++)
        {

            redPowerup[i].SetActive(false);
        }

        for (int i = 0; i < greenPowerup1.Length; i++)
        {

            greenPowerup1[i].SetActive(false);
            greenPowerup2[i].SetActive(false);
            greenPowerup3[i].SetActive(false);
        }

    }

    // IMPACT FUNCTIONS

    public void NetDead()
    {
        // Shows the counter panel with its starting figure, looks up text with CATnum 19, NODEnum
        // 12 and IDPathNum 0, then starts the count.
        NetDeadUI.SetActive(true);
        numText.text = "7,976,098,900";
        CATnum = 19;
        NODEnum = 12;
        IDPathNum = 0;
        TextUpdate();

        peopleCounter();

        Debug.Log("NetDead");
    }

    public void peopleCounter()
    {
        StartCoroutine(countPeople());
    }

    public IEnumerator countPeople()
    {
        // Twelve figures at 0.1-second steps, one more wait, then a final figure chosen by
        // TimAction and a second TextUpdate, about 1.3 seconds in all; NEXT reappears only at the
        // end, since the results step hid it.
        float stepTime = .1f;

        yield return new WaitForSeconds(stepTime);
        numText.text = "456,982,104";

        yield return new WaitForSeconds(stepTime);
        numText.text = "1,984,800,858";

        yield return new WaitForSeconds(stepTime);
        numText.text = "2,012,005,082 ";

        yield return new WaitForSeconds(stepTime);
        numText.text = "3,674,411,301";

        yield return new WaitForSeconds(stepTime);
        numText.text = "4,119,760,112";

        yield return new WaitForSeconds(stepTime);
        numText.text = "5,676,009,004";

        yield return new WaitForSeconds(stepTime);
        numText.text = "6,800,008,135";

        yield return new WaitForSeconds(stepTime);
        numText.text = "7,976,098,900 ";

        yield return new WaitForSeconds(stepTime);
        numText.text = "8,676,009,004 ";


        yield return new WaitForSeconds(stepTime);
        numText.text = "9,759,548,076 ";

        yield return new WaitForSeconds(stepTime);
        numText.text = "11,811,791,951";

        yield return new WaitForSeconds(stepTime);
        numText.text = "7,976,098,900 ";


        yield return new WaitForSeconds(stepTime);

        // Only these six TimAction values replace the figure; any other value leaves the last
        // counted figure shown.
        if (TimAction == "dead")
        {
            IDPathNum = 0;
            numText.text = "7,976,098,900";
        }
        if (TimAction == "stab")
        {
            IDPathNum = 0;
            numText.text = " 119,760,112";
        }
        if (TimAction == "sex")
        {
            IDPathNum = 0;
            numText.text = "11,811,791,951";
        }
        if (TimAction == "poison")
        {
            IDPathNum = 0;
            numText.text = "96,982,104";
        }
        if (TimAction == "book")
        {
            IDPathNum = 0;
            numText.text = "8,676,009,004 ";
        }
        if (TimAction == "bug")
        {
            IDPathNum = 0;
            numText.text = "4,119,760,112";
        }

        TextUpdate();

        bNEXT.SetActive(true);

    }

}
