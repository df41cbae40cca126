using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene : MonoBehaviour
{
    ///<summary>
    ///manages our level loading scene loading. allowing us to restart
    /// the game.
    ///</summary>
    public void Restartlevel()
    {
        // Reloading rebuilds every object, so the spawner and player start again.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
