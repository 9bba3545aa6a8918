/*
 * Loads scenes by build index: LoadGame opens scene 1 and EndGame opens scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneTrans : MonoBehaviour
{
    public void LoadGame()
    {
        SceneManager.LoadScene(1);
    }

    public void EndGame()
    {
        SceneManager.LoadScene(2);
    }
}
