/*
 * Plays a fade animation, then loads scene index zero half a second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class BackToMenu : MonoBehaviour
{
    public Animator transition;
    
    public void back()
    {
        StartCoroutine(goBack());
    }

    System.Collections.IEnumerator goBack()
    {
        transition.SetTrigger("fade");
        // The wait gives the fade trigger time to play before the scene is replaced.
        yield return new WaitForSeconds(.5f);
        SceneManager.LoadScene(0);
    }
}
