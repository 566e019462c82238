using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    /// <summary>
    /// Localized text for uGUI Text component.
    /// </summary>
	[RequireComponent(typeof(Text))]
	public class LocalizedText : MonoBehaviour
	{
        /// <summary>
        /// Holds text object
        /// </summary>
		private Text textObject;

        /// <summary>
        /// Key of the requested value.
        /// </summary>
		public string localizedKey = "INSERT_KEY_HERE";
		
		/// <summary>
		/// RequireComponent ensures GetComponent finds a Text.
		/// </summary>
		void Start ()
		{
			// Store link to Text component
			textObject = GetComponent<Text>();

			// Get LanguageManager and subscribe at change language notification.
			LanguageManager languageManager = LanguageManager.Instance;
			// Every subscription must be removed in OnDestroy.
			languageManager.OnChangeLanguage += OnChangeLanguage;

			// Initial update text.
			OnChangeLanguage(languageManager);
		}

		void OnDestroy ()
		{
			// Skips unsubscribing when no manager remains.
			if (LanguageManager.HasInstance)
			{
				LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
			}
		}
		
		// Update the text after localize manager finished changing language
		void OnChangeLanguage (LanguageManager languageManager)
		{
			// The key must exist in the active language.
			textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
		}
	}
}
