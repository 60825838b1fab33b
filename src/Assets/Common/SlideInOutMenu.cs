/*
 * Keeps a single shown or hidden flag; Show and Hide set it, and callers read IsMenuVisible.
 */
using UnityEngine;

namespace Assets.Common
{
    public class SlideInOutMenu : MonoBehaviour
    {
        public bool IsMenuVisible { get; private set; }

        public void Show()
        {
            IsMenuVisible = true;
        }

        public void Hide()
        {
            IsMenuVisible = false;
        }
    }
}
