/*
 * Stores the name of the object in buttonImage at Start and counts calls to endTurn, logging the
 * running total; as a ruleManager it also carries that class's BM field and key handling.
 */
using UnityEngine;

using UnityEngine.UI;



//this brings in the methods from ruleManager, which can be accessed as if they were in this script file
public class buttonManager : ruleManager
{

    //this sets up the gameobject (refered to in Unity3D as the Prefab) into script
    //you access this script like a component in Unity3D

    public GameObject buttonImage;

    public string thisName; // this string is public so you can see its value in Unity3 later

    public int thisCount;

    //use this to loadup the values of variables you want to use later.
    public override void Start()
    {
        base.Start();

        //find name of the GameObject and put it into a string for later

        thisName = buttonImage.transform.name; //this uses the transform component of the gameobject to find its name

    }

    public void endTurn()
    {
        thisCounter();
    }
    public void thisCounter()
    {
        // Never reset here, so the count keeps rising across turns.
        thisCount++;
        Debug.Log(thisCount);
    }

}
