/*
 * Shows the ball at a given spot and plays its hit animation; when its trigger meets a
 * "Pitch"-tagged collider during the "Drop" state, it drops to ground height and bounces with a
 * shadow. Call pause before resume, since resume restores the speed pause saved.
 */
using UnityEngine;

public class BodyHit1 : MonoBehaviour
{
    public Animator anim;
    private AnimatorStateInfo stateball5;
    public MeshRenderer ball5Mesh;
    public GameObject ball5Vignette; 
    public GameObject ball5Shadow;
    public SphereCollider ballCollider;

    public float animPauseSpeed;


    // Start is called before the first frame update
    void Start()
    {
        hideBall(); 
    }
    public void startIdle()
    {
        hideBall(); 
    }
    public void bodyHit(Vector3 position)
    {
        transform.position = position;
        anim.SetTrigger("bodyHit"); 
        ball5Mesh.enabled = true;
        // Enabling the collider lets OnTriggerEnter detect the landing.
        ballCollider.enabled = true;
        ball5Vignette.SetActive(true); 
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Pitch")
        {
            stateball5 = anim.GetCurrentAnimatorStateInfo(0);
            if (stateball5.IsName("Drop"))
            {
                Debug.Log("Hit the Ground");
                if (other.tag == "Pitch")
                {
                    // Turning the collider off stops later Pitch contacts from triggering another
                    // bounce until the next bodyHit turns it back on.
                    ballCollider.enabled = false;
                    // Keeps the mesh's x and z but fixes the height at 0.015.
                    transform.position = new Vector3(ball5Mesh.gameObject.transform.position.x, .015f, ball5Mesh.gameObject.transform.position.z);
                    anim.SetTrigger("bounce");
                    ball5Shadow.SetActive(true); 

                }
            }
        }
    }

    private void hideBall()
    {
        ball5Mesh.enabled = false;
        ballCollider.enabled = false;
        ball5Shadow.SetActive(false); 
        ball5Vignette.SetActive(false); 
    }
    public void pause()
    {
      animPauseSpeed = anim.speed;
      anim.speed = 0.0f; 
        //pause animation
    }
    public void resume()
    {
        //start animation
        anim.speed = animPauseSpeed; 
    }

}
