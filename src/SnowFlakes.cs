/*
 * Plays snow particles and a slide clip when any collision starts, and stops the particles and
 * pauses the AudioSource when a collision ends.
 */
using UnityEngine;

public class SnowFlakes : MonoBehaviour
{
    [SerializeField] ParticleSystem snowFlakes;
    [SerializeField] AudioClip slide;
    private void OnCollisionEnter2D(Collision2D other) 
    {
        snowFlakes.Play();
        GetComponent<AudioSource>().PlayOneShot(slide);

        
    }

     private void OnCollisionExit2D(Collision2D other) 
    {
        snowFlakes.Stop();
        GetComponent<AudioSource>().Pause();
        

        
    }
}
