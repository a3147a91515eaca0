// Stand-in for the Unity engine (UnityEngine): renderers, particles, animator, sound, camera and 2D
// physics components. They draw and play nothing; they keep what the scripts set, and the colliders
// and bodies take part in the stand-in's physics step (Motor).
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class ParticleSystem : Component
    {
        internal Color baslangicRengi = Color.white;

        public MainModule main => new MainModule { sistem = this };

        /// <summary>Setting through a copy of the module changes its particle system.</summary>
        public struct MainModule
        {
            internal ParticleSystem sistem;

            public Color startColor
            {
                get { return sistem.baslangicRengi; }
                set { sistem.baslangicRengi = value; }
            }
        }
    }

    public class Animator : Behaviour
    {
        public string oynananDurum;

        public void Play(string stateName) => oynananDurum = stateName;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public AudioClip clip;
        public AudioClip sonTekCalinan;
        public int tekCalinmaSayisi;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void PlayOneShot(AudioClip clip)
        {
            sonTekCalinan = clip;
            tekCalinmaSayisi++;
        }
    }

    public class Camera : Behaviour
    {
        public Matrix4x4 projectionMatrix = Matrix4x4.Ortho(-3.125f, 3.125f, -5, 5, 0.3f, 1000);
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000;

        /// <summary>The enabled camera tagged MainCamera on an active object.</summary>
        public static Camera main => Motor.kameralar.Find(k => k.enabled && k.CompareTag("MainCamera") && !k.gameObject.yokEdildi && k.gameObject.activeInHierarchy);

        /// <summary>Through the orthographic projection, over the screen's pixels.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float ndcX = position.x / Screen.width * 2 - 1;
            float ndcY = position.y / Screen.height * 2 - 1;
            Vector3 kamera = transform.position;
            return new Vector3(kamera.x + (ndcX - projectionMatrix.m03) / projectionMatrix.m00, kamera.y + (ndcY - projectionMatrix.m13) / projectionMatrix.m11, kamera.z + position.z);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal Vector2 merkez => transform.position;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    /// <summary>Its velocity moves its object each fixed step; there is no gravity.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }
}
