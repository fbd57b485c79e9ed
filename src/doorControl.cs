/// <summary>
/// Slides this object up 0.2 units per frame while the Player-tagged object is within 3.5 units
/// horizontally, stopping at 5.2, and slides it back down toward 0 once the player is farther away.
/// Start has to find the player before Update moves anything.
/// </summary>
[System.Serializable]
public class doorControl : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform thePlayer;
    public float totalTranslate;
    public object startY;
    public doorControl()
    {
    }

    public virtual void Start()
    {
        UnityEngine.GameObject player = UnityEngine.GameObject.FindWithTag("Player");
        thePlayer = player.transform;
        startY = transform.position.y;
    }

    public virtual void Update()
    {
        if (thePlayer)
        {
            // Only X and Z count, so the door's own rising never changes the distance.
            float deltaX = thePlayer.position.x - transform.position.x;
            float deltaZ = thePlayer.position.z - transform.position.z;
            float distance = UnityEngine.Mathf.Sqrt(deltaZ * deltaZ + deltaX * deltaX);
            // At exactly 3.5 neither branch runs, so the door stays where it is.
            if (!(distance >= 3.5f) && !(totalTranslate >= 5.2f))
            {
                transform.Translate(UnityEngine.Vector3.up * 0.2f);
                totalTranslate += 0.2f;
                // Float error from repeated 0.2 steps can overshoot 5.2, so the total is clamped.
                if (!(totalTranslate <= 5.2f))
                    totalTranslate = 5.2f;
            }
            else if (!(distance <= 3.5f) && !(totalTranslate <= 0))
            {
                transform.Translate(UnityEngine.Vector3.up * -0.2f);
                totalTranslate -= 0.2f;
                if (!(totalTranslate >= 0))
                    totalTranslate = 0;
            }
        }
    }

    public virtual void Main()
    {
    }
}
