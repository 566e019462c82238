// Stand-in for Smart Localization (SmartLocalization.LanguageManager): texts of the root language file
// Resources/SmartLocalizationLanguage/Language.resx (<data name="KEY"><value>TEXT</value></data>).
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

namespace SmartLocalization
{
	public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

	public class LanguageManager
	{
		static LanguageManager instance;
		readonly Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance => instance ?? (instance = new LanguageManager());
		public static bool HasInstance => instance != null;

#pragma warning disable CS0067 // raised only when the language changes, which this stand-in never does
		public event ChangeLanguageEventHandler OnChangeLanguage;
#pragma warning restore CS0067

		LanguageManager()
		{
			var file = Resources.Load("SmartLocalizationLanguage/Language") as TextAsset;
			if (file == null)
			{
				Debug.LogError("SmartLocalization: SmartLocalizationLanguage/Language not found");
				return;
			}
			foreach (var data in XDocument.Parse(file.text).Root.Elements("data"))
				texts[(string)data.Attribute("name")] = (string)data.Element("value") ?? "";
		}

		// The key's text, or null where the language file lacks the key.
		public string GetTextValue(string key) => key != null && texts.TryGetValue(key, out var text) ? text : null;
	}
}
