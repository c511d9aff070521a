/*
 * When a collider tagged Player enters this trigger, plays the finish particles and clip, then
 * reloads scene index 0 after the reload delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Finish : MonoBehaviour
{
    [SerializeField] ParticleSystem finishEffect;
    [SerializeField] float reload = 1f;

    [SerializeField] AudioClip finish;
   private void OnTriggerEnter2D(Collider2D other) 
   {
       if(other.tag == "Player")
       {
           finishEffect.Play();
           Debug.Log("WellDone !");
           GetComponent<AudioSource>().PlayOneShot(finish);
           // Invoke looks up ReloadScene by name, so renaming that method stops the reload.
           Invoke("ReloadScene", reload);

           
       }
   }

   private void ReloadScene()
    {
        SceneManager.LoadScene(0);
    }

}
