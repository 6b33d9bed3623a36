// Plain stand-in for Xft.XffectComponent, an effect of the Xffect plug-in: it draws nothing and
// keeps the camera it is given.
using UnityEngine;

namespace Xft
{
    public class XffectComponent : MonoBehaviour
    {
        public Camera MyCamera;
    }
}
