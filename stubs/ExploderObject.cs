// Stand-in for the Exploder plug-in (not in this project): breaking a mesh into pieces is the
// physics and renderer's work, so the object is only hidden.
using UnityEngine;

namespace Exploder
{
    public class ExploderObject : MonoBehaviour
    {
        public void ExplodeObject(GameObject obj)
        {
            obj.SetActive(false);
        }
    }
}
