// Stand-in for Unity's UI (UnityEngine.UI): Shadow and Outline text effects, keeping what is set. Plain, not Unity: nothing is drawn.
namespace UnityEngine.UI
{
    public abstract class BaseMeshEffect : EventSystems.UIBehaviour { }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);

        public Color effectColor { get => m_EffectColor; set => m_EffectColor = value; }
        public Vector2 effectDistance { get => m_EffectDistance; set => m_EffectDistance = value; }
    }

    public class Outline : Shadow { }
}
