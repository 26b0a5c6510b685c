// Stand-in for the Unity engine's built-in components (UnityEngine), not the engine itself: no
// drawing, sound or particles, only the state that src/ reads and sets.
namespace UnityEngine
{
    // Its bounds are a box of the size the scene gives around the object's position.
    public class Renderer : Component
    {
        public Vector2 size = new Vector2(1f, 1f);

        public Bounds bounds
        {
            get { return new Bounds(transform.position, size); }
        }
    }

    // The area around the object's position that the pointer can press.
    public class BoxCollider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal bool Contains(Vector2 point)
        {
            Bounds box = new Bounds(transform.position, size);
            return point.x > box.min.x && point.x < box.max.x && point.y > box.min.y && point.y < box.max.y;
        }
    }

    // Falls under gravity every frame.
    public class Rigidbody2D : Component
    {
        float fallSpeed;

        internal void Fall()
        {
            fallSpeed += 9.81f * Time.deltaTime;
            transform.position = transform.position - new Vector3(0f, fallSpeed * Time.deltaTime, 0f);
        }
    }

    // Sound and particles alike: playing from Play until Stop.
    public abstract class Playable : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioSource : Playable
    {
    }

    public class ParticleSystem : Playable
    {
    }
}
