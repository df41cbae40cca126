using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns the (flappy bird) pillars and position/destroys them accordingly, 
/// this script should be attached to an empty gameobject
/// </summary>
public class PillarSpawner : MonoBehaviour
{  
    /// <summary>
    /// this is a prefab within your unity project of what you want to display
    /// </summary>
    public GameObject Pillar;
    
    void Start()
    {
        // The coroutine belongs to this object and stops if it is disabled or destroyed.
        StartCoroutine(Spawner());
    }
    
    /// <summary>
    /// Coroutines should be used for code that runs over a period of time,
    /// the program leaves the coroutine and resumes its execution after the
    /// specified wait (here every 2 seconds),
    /// this code uses the syntax 'yield return' to hand back the wait instruction.
    /// </summary>
    IEnumerator  Spawner()
    {
        //We will want this coroutine to run forever (e.g. throughout the game)
        while(true)
        {
            // The wait comes before the spawn, so the first pillar appears two seconds after
            // start. WaitForSeconds uses scaled time, so spawning halts while Time.timeScale is 0.
            yield return new WaitForSeconds(2f);
            //This gives us a random y position between -1 and 5 that the pillar
            //can appear on, programmatically.
            float randomPos = Random.Range(-1.0f, 5f);

            //here we apply the position we have created to our prefab and
            //destroy it after 10 seconds.
            Destroy(Instantiate(Pillar, new Vector3(-1f, randomPos, 5f), Quaternion.identity), 10f); 
        }
    }
}
