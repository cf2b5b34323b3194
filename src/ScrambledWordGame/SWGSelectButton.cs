/*
 * Manages UI focus: on enable it stores the EventSystem's current selection and selects
 * selectedButton. Update reselects it when forceSelect is on and focus is lost. RevertSelection
 * restores the stored object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ScrambledWordGame {
	public class SWGSelectButton : MonoBehaviour {

		public GameObject selectedButton;
		internal GameObject previousButton;
		public bool forceSelect = false;

		private void OnEnable () {
			if (EventSystem.current) {
				previousButton = EventSystem.current.currentSelectedGameObject;

				if (selectedButton) {
					EventSystem.current.SetSelectedGameObject (selectedButton);
				}
			}
		}

		private void Update () {
			if (forceSelect && (EventSystem.current.currentSelectedGameObject == null)) {
				EventSystem.current.SetSelectedGameObject (selectedButton);
			}
		}

		public void RevertSelection () {
			EventSystem.current.SetSelectedGameObject (previousButton);
		}
	}
}
