/*
 * Any 2D collider that enters this trigger loads the scene at build index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnExit : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        SceneManager.LoadScene(2);
    }
}
