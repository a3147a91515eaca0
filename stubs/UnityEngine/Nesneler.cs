// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, behaviours and the
// yield instructions, with only the members the scripts call, acting as the engine does for them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Objects add themselves and their components to Motor, which runs their messages, and a
    /// Transform chains world position and z angle through its parents. Object has no overloaded
    /// equality, so a destroyed object does not compare equal to null as it does in Unity.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>A copy of the whole hierarchy; fields that point into it point into the copy.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return Motor.Kopyala(original);
        }

        /// <summary>OnDisable at once; the object is gone at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // Passing a component destroys its whole GameObject, whereas Unity removes only that
            // component.
            Motor.YokEt(obj as GameObject ?? ((Component)obj).gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform kok = (target as GameObject ?? ((Component)target).gameObject).transform;
            while (kok.parent != null)
            {
                kok = kok.parent;
            }
            // A child passed in marks its root as kept, whereas Unity applies DontDestroyOnLoad
            // only to root objects.
            kok.gameObject.korunur = true;
        }

        internal Object Klonla() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> bilesenler = new List<Component>();
        internal bool aktif = true, korunur, yokEdildi, degisiyor;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            bilesenler.Add(transform);
            Motor.nesneler.Add(this);
        }

        public bool activeSelf => aktif;
        public bool activeInHierarchy => aktif && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => Motor.AktiflikAyarla(this, value);

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>()
        {
            foreach (Component bilesen in bilesenler)
            {
                if (bilesen is T bulunan)
                {
                    return bulunan;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T bilesen = new T();
            bilesen.gameObject = this;
            bilesenler.Add(bilesen);
            Motor.BilesenKaydet(bilesen);
            return bilesen;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    /// <summary>
    /// A child keeps its offset from the parent, so it follows the parent's position.
    /// </summary>
    public class Transform : Component
    {
        Vector3 yerelKonum;
        Transform ebeveyn;
        internal List<Transform> cocuklar = new List<Transform>();
        Quaternion donus;

        public Vector3 position
        {
            // The parent's rotation is not applied to the offset, unlike Unity, where a child
            // turns around its parent.
            get { return ebeveyn == null ? yerelKonum : ebeveyn.position + yerelKonum; }
            set { yerelKonum = ebeveyn == null ? value : value - ebeveyn.position; }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return ebeveyn; }
            set
            {
                Vector3 konum = position;
                ebeveyn?.cocuklar.Remove(this);
                ebeveyn = value;
                ebeveyn?.cocuklar.Add(this);
                position = konum;
            }
        }

        public Quaternion rotation
        {
            get { return ebeveyn == null ? donus : new Quaternion { aci = ebeveyn.rotation.aci + donus.aci }; }
            set { donus = new Quaternion { aci = value.aci - (ebeveyn == null ? 0 : ebeveyn.rotation.aci) }; }
        }

        public Transform GetChild(int index) => cocuklar[index];

        public int childCount => cocuklar.Count;

        public void Translate(Vector3 translation) => position = position + translation;

        public void Rotate(Vector3 eulers) => donus.aci += eulers.z;
    }

    public class Behaviour : Component
    {
        bool etkin = true;

        public bool enabled
        {
            get { return etkin; }
            set
            {
                if (etkin != value)
                {
                    etkin = value;
                    Motor.EtkinlikDegisti(this);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool uyandi, basladi, acik;

        public Coroutine StartCoroutine(IEnumerator routine) => Motor.RutinBaslat(this, routine);

        public void StopAllCoroutines() => Motor.RutinleriDurdur(this);
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float saniye;

        public WaitForSeconds(float seconds)
        {
            saniye = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour sahip;
        internal IEnumerator rutin;
        internal object bekleme;
        internal double bitis;
        internal bool bitti;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
