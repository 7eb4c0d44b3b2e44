using UnityEngine;

/// <summary>
/// Shows a dust puff at a landing point for a short time, with its animation able to pause and
/// resume.
/// </summary>
public class Dust1 : MonoBehaviour
{
    public GameObject dustHolder;
    public static Dust1 dust;
    public Animator anim;
    public float animPauseSpeed;
    int triggerDust = Animator.StringToHash("triggerDust");

    void Start()
    {
        anim.SetTrigger("triggerDust");
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void showDust(Vector3 position)
    {
        Debug.LogWarning("Dust Script position " + position);
        dustHolder.SetActive(true);
        // Only x and z follow the landing point. Height is fixed at 0.02 so the puff sits just
        // above the ground.
        dustHolder.transform.position = new Vector3(position.x, 0.02f, position.z);
        anim.SetTrigger("triggerDust");
        // Hides the holder 0.4 s later, calling the method by name; a hide still pending from an
        // earlier puff is cancelled first.
        CancelInvoke();
        Invoke("deactivateDustHolder", 0.4f);
    }
    void deactivateDustHolder()
    {

        dustHolder.SetActive(false);

    }
    public void pause()
    {
        // A second pause keeps the speed saved by the first.
        if (anim.speed != 0)
            animPauseSpeed = anim.speed;
        anim.speed = 0;
    }
    public void resume()
    {

        anim.speed = animPauseSpeed;
    }

}
