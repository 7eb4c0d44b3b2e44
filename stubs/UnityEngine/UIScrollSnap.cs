// Stand-in for the UI Extensions HorizontalScrollSnap (the plugin is not available here): a page index over ChildObjects that steps one page at a time and reports the new page.
using UnityEngine.Events;

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        public int _currentPage;
        public GameObject[] ChildObjects = new GameObject[0];
        public UnityEvent<int> OnSelectionPageChangedEvent = new UnityEvent<int>();

        public void NextScreen()
        {
            if (_currentPage < ChildObjects.Length - 1)
            {
                _currentPage++;
                OnSelectionPageChangedEvent.Invoke(_currentPage);
            }
        }

        public void PreviousScreen()
        {
            if (_currentPage > 0)
            {
                _currentPage--;
                OnSelectionPageChangedEvent.Invoke(_currentPage);
            }
        }
    }
}
