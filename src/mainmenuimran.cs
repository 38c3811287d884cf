using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class mainmenuimran : MonoBehaviour
{
    public static int checkPoint = 1;
    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void CheckPointSelection(int CheckPoints)
    {

        // Set before loading begins so the level reads this checkpoint.
        checkPointCollectionScript.checkpointcount = CheckPoints;
        // Started by name, so renaming the coroutine fails only at runtime.
        StartCoroutine("loadLevel");

    }

    IEnumerator loadLevel()
    {
        yield return null;
        // The level scene, as Game_Manager.LoadLevel1 loads it.
        Application.LoadLevel(2);
    }
}
