/*
 * Moves the character from the movement axes through a CharacterController and feeds its
 * horizontal speed to the Animator. After timeToDanceBase seconds standing still, it enters a
 * dancing mode that ignores input until the current animation has played through once. Rigidbodies
 * it walks into are pushed with its own velocity.
 */
using UnityEngine;

public partial class HeroControl : MonoBehaviour {
    public float speed, timeToDanceBase;
    private float timeToDance;
    private bool isDancing;
    private CharacterController cController;
    private Animator animator;
    public HeroControl() {
        speed = 2.0F;
        timeToDanceBase = 3F;
        timeToDance = timeToDanceBase;
        isDancing = false;
    }

    void Start() {
        cController = GetComponent<CharacterController>();
        animator = GetComponent<Animator>();
    }


    void Update() {

        if (!isDancing) {
            // Holding left shift raises the input multiplier from 0.8 to 2.
            float speedCoeef = 0.8f;
            if (Input.GetKey(KeyCode.LeftShift))
                speedCoeef = 2f;

            Vector3 direction;
            direction = new Vector3();

            direction += Vector3.down;
            direction += Vector3.right * Input.GetAxis("Horizontal") * speedCoeef;
            direction += Vector3.forward * Input.GetAxis("Vertical") * speedCoeef;

            cController.SimpleMove(speed * direction);
            Vector3 velocity = cController.velocity;
            velocity.y = 0;

            // The horizontal speed sent to the Animator is capped at 2.
            float magnitude = velocity.magnitude;

            if (magnitude > 2)
                magnitude = 2;

            // Any movement turns the character to face it and restarts the idle countdown, so only
            // continuous stillness leads to a dance.
            if (magnitude > 0.0f) {
                transform.forward = velocity.normalized;
                timeToDance = timeToDanceBase;
                animator.SetFloat("speed", magnitude);
            } else
                timeToDance -= Time.deltaTime;
            // With the default 3, about three seconds without movement starts a dance, and the
            // timer is reset for the next time.
            if (timeToDance < 0) {
                isDancing = true;
                timeToDance = timeToDanceBase;
            }
            if (isDancing)
                animator.SetTrigger("dance");
        } else // dancing
          {
            // A normalized time above 1 means the current state on layer 0 has finished one full
            // loop, which ends the dance.
            float current = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
            if (current > 1) {
                isDancing = false;
            }
        }

    }


    void OnControllerColliderHit(ControllerColliderHit hit) {
        Rigidbody body = hit.collider.gameObject.GetComponent<Rigidbody>();
        if (body != null) {
            // VelocityChange adds the controller's velocity directly to the body, ignoring its
            // mass.
            body.AddForce(cController.velocity, ForceMode.VelocityChange);
        }
    }
}
