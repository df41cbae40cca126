using UnityEngine;

/// <summary>
/// Controls the movement of the pillars (obstacles) in our flappy bird game.
/// This script should be attached to the Pillar prefab.
/// </summary>
public class PillarMove : MonoBehaviour
{
    //this variable dictates the speed at which our object (in this case the pillars)
    //move. 
    public float speed;

    // Update is called once per frame
    void Update()
    {
        //We use the Transform component to update the position, or in this case
        //Translate along the x axis. This basically means 'move the object left' at the
        //specified speed. ((Time.deltaTime) ensures that the game accounts for the
        //devices frame rate)
        transform.Translate(-speed * Time.deltaTime, 0, 0);
    }
}
