/*
 * Base class for trigger components: Awake builds the event hook md, Start runs the subclass
 * initialize and then md.onStart, and each entry by a collider with triggerTag runs triggerEnter,
 * then md.onEnter, then optional destruction.
 */
using UnityEngine;
using System.Reflection;

public class TriggerManager : MonoBehaviour {
    public string triggerTag;
    public bool oneHit;
    public bool destroyObject;
    public string eventClass;
    protected TriggerEvents md;

    private void Awake ()
    {
        string classe = this.eventClass.Trim ();
        if (classe.Equals (string.Empty)) {
            this.md = new NullableEventTrigger ();
        } else {
            Assembly assembly = Assembly.GetExecutingAssembly ();
            // eventClass must be a full type name in this assembly, for a type that implements
            // TriggerEvents and has a public parameterless constructor.
            object objaux = assembly.CreateInstance (classe);
            this.md = (TriggerEvents)objaux;
            // onAwake is called only for hooks created by reflection; the blank case gets the
            // no-op class.
            this.md.onAwake ();
        }
    }

    private void Start ()
    {
        initialize ();
        this.md.onStart ();
    }

    private void OnTriggerEnter (Collider hit)
    {
        if (hit.tag == this.triggerTag) {
            triggerEnter (hit);
            this.md.onEnter (hit);
            // oneHit destroys either the whole object or just this component, depending on
            // destroyObject, unless the subclass's canDestroy says no.
            if (this.oneHit && canDestroy ()) {
                if (this.destroyObject) {
                    Destroy (gameObject);
                } else {
                    Destroy (this);
                }
            }
        }
    }

    private void OnTriggerExit (Collider hit)
    {
        if (hit.tag == this.triggerTag) {
            this.md.onExit (hit);
        }
    }

    protected virtual void triggerEnter (Collider hit)
    {
    }

    protected virtual void initialize ()
    {
    }

    /// <summary>
    /// Subclasses return false to take over destruction themselves, as the guide dialog triggers
    /// do.
    /// </summary>
    protected virtual bool canDestroy ()
    {
        return true;
    }
}
