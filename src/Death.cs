/*
 * Ends the run when a collider tagged Head enters this trigger: it plays effects, stops player
 * input and reloads scene 0 after a delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Death : MonoBehaviour
{
    [SerializeField] ParticleSystem blood;
    [SerializeField] float reload = 0.5f;
    [SerializeField] AudioClip death;

    bool hasCrashed = false;

    public void OnTriggerEnter2D(Collider2D other) 
    {
        if (other.tag == "Head" && hasCrashed == false)
        {
            // Set first, so further Head contacts during the delay neither replay effects nor
            // schedule another reload.
            hasCrashed = true;
            blood.Play();
            Debug.Log("YOU DIED !");
            FindObjectOfType<PlayerController>().DisableControls();
            GetComponent<AudioSource>().PlayOneShot(death);
            Invoke("ReloadScene", reload);  
        }
    }
     
     
     private void ReloadScene()
    {
        SceneManager.LoadScene(0);
    }
}
