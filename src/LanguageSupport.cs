/*
 * Picks and keeps the UI language. The active languages come from an application property,
 * filtered against Config.SUPPORTED_LANGUAGES, or default to that whole list. At start-up it
 * either selects the language directly or signals that the user must choose, using a single
 * language, the stored index or a locale match, in that order. The choice is stored as one byte.
 * Platform strings hold one comma-separated part per supported language, and the selected code
 * picks which part to show. _initLanguageSupport must run before the others, because it sets the
 * active list and count.
 */
using System;
using System.Text;

abstract class LanguageSupport : StyleSupport, _ILanguageSupport
{
	private static int _languageCount = 0;
	/// <summary>
	/// Index into the active list; -1 means nothing is selected yet or restoring failed.
	/// </summary>
	private static int _selectedLanguageIndex = -1;
	/// <summary>
	/// Language code taken from the active list at the selected index.
	/// </summary>
	private static String _selectedLanguage = null;
	
	private static readonly String JAD_PROPERTY_LANGUAGE_OPTIONS = "Multi-Language-Options";

	private static String _activeLanguages;
	private static bool _languageSelectionNeeded = false;


	public String getLanguageCode()
	{
		return _selectedLanguage;
	}

	public int getSelectedLanguageIndex()
	{
		return _selectedLanguageIndex;
	}

	public int getLanguageCount()
	{
		return _languageCount;
	}

	/// <summary>
	/// The order matters: select the language, persist it, reset the string buffer and drop the 243
	/// cached strings, then reload. _stringsLoaded is set only when the first project string index
	/// is 0, and component lists are cleared last.
	/// </summary>
	public void changeLanguage(int languageIndex)
	{
		_setSelectedLanguage(languageIndex, false);
		PersistenceSupport.storeGameData(PersistenceBase.LANGUAGE_DATA_STORE);

		// Reinitialize string buffer.
		StringSupport._initStringSupport();

		// Clear all strings for garbage collection.
		for (int idx = 0; idx < 243; ++idx)
			StringSupport._loadedStrings[idx] = null;

		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();

		int firstProjStrIdx = StringSupport._prepareStringResourceLoading();

		ResourceSupport._stringsLoaded = ((firstProjStrIdx) == 0);

		ComponentSupport._clearLists();
	}

	public String[] getSupportedLanguages()
	{
		String[] languageList = new String[_languageCount];

		for (int i = 0; i < _languageCount; i++)
			languageList[i] = _getLanguageName(i);

		return languageList;
	}

	public void _initLanguageSupport()
	{
		_languageSelectionNeeded = isLanguageSelectionNeeded();
	}

	public String _getPlatformString(int id)
	{
		return _extractStringForChosenLanguage(InitializationSupport._platformStrings[id]);
	}

	/// <summary>
	/// Uses the code's position in SUPPORTED_LANGUAGES, not in the active list, because string
	/// resources hold one token per supported language. With no selection, token 0 is used.
	/// </summary>
	public String _extractStringForChosenLanguage(String str)
	{
		int languageIndex;
		if (_selectedLanguage == null)
			languageIndex = 0;
		else
			languageIndex = resolveTokenIndex(Config.SUPPORTED_LANGUAGES, _selectedLanguage);
		return SpecialFunctions.extractToken(str, languageIndex, ',');
	}
	
	public void restoringLanguageFailed()
	{
		_selectedLanguageIndex = -1;
	}

	public int restoreLanguage(byte[] data, int index)
	{
		// Stored as an unsigned byte, so -1 is written as 255 and read back as 255.
		// isLanguageSelectionNeeded rejects such out-of-range values.
		_selectedLanguageIndex = data[index++];
		return index;
	}

	public int storeLanguage(byte[] data, int index)
	{
		data[index++] = (byte)_selectedLanguageIndex;
		return index;
	}

	public sealed override void hook_selectLanguage()
	{
		changeLanguage(_selectedLanguageIndex);
	}

	/// <summary>
	/// Maps an active-list index to its code, then finds that code's position in
	/// SUPPORTED_LANGUAGES to pick the matching entry of LANGUAGE_NAMES.
	/// </summary>
	private static String _getLanguageName(int activeLanguageIdx)
	{
		String fullLanguageCode = SpecialFunctions.extractToken(_activeLanguages, activeLanguageIdx, ',');
		return SpecialFunctions.extractToken(Config.LANGUAGE_NAMES, resolveTokenIndex(Config.SUPPORTED_LANGUAGES, fullLanguageCode), ',');
	}

	public sealed override void hook_tickLanguageSelection()
	{
		_setSelectedLanguage(StateMachineSupport.getListComponent().getSelectedItem(), false);
	}

	/// <summary>
	/// Resolves the currently active language, saves it to _activeLanguages
	/// </summary>
	private static void _resolveActiveLanguages()
	{
		String languages = NimbusRoot.Instance.getAppProperty(JAD_PROPERTY_LANGUAGE_OPTIONS);
		// Without the property, every supported language is active.
		if (languages == null)
		{
			_activeLanguages = Config.SUPPORTED_LANGUAGES;
			return;
		}

		languages = languages.Trim();

		int languageCount = _calculateTokenCount(languages);

		StringBuilder allowedLanguages = new StringBuilder();
		// Keeps the property's order and drops codes that are not supported, joining the kept ones
		// with commas.
		for (int i = 0; i < languageCount; i++)
		{
			String str = SpecialFunctions.extractToken(languages, i, ',');

			if (resolveTokenIndex(Config.SUPPORTED_LANGUAGES, str) != -1)
			{
				if (allowedLanguages.Length != 0)
					allowedLanguages.Append(",");
				allowedLanguages.Append(str);
			}
		}

		_activeLanguages = allowedLanguages.ToString();
	}
	/// <summary>
	/// Returns the first exact, case-sensitive match, or -1.
	/// </summary>
	private static int resolveTokenIndex(String tokenizedString, String token)
	{
		int count = _calculateTokenCount(tokenizedString);
		for (int i = 0; i < count; i++)
		{
			String str = SpecialFunctions.extractToken(tokenizedString, i, ',');
			if (str.Equals(token))
				return i;
		}

		return -1;
	}

	/// <summary>
	/// Counts the commas plus one, except that a comma at position 0 is not counted. "en,de,fr"
	/// finds commas at 2 and 5 and then -1, giving 3. An empty string gives 1.
	/// </summary>
	private static int _calculateTokenCount(String tokenizedString)
	{
		int tokens = 0;
		int index = -1;
		do
		{
			index = tokenizedString.IndexOf(",", index + 1);
			if (index != 0)
				tokens++;
		} while (index != -1);

		return tokens;
	}

	public sealed override bool hook_isLanguageSelectionNeeded()
	{
		return _languageSelectionNeeded;
	}

	/// <summary>
	/// A single active language is selected without asking. Otherwise it restores the stored index
	/// and keeps it only if it is in range; failing that, it tries the locale. When nothing
	/// matches, it selects 0 and returns true so that the user is asked.
	/// </summary>
	private static bool isLanguageSelectionNeeded()
	{
		_resolveActiveLanguages();

		_languageCount = _calculateTokenCount(_activeLanguages);
		_selectedLanguageIndex = -1;
		
		if (_languageCount == 1)
		{
			_setSelectedLanguage(0, true);
			return false;
		}

		// Try to load stored data
		PersistenceSupport.restoreGameData(PersistenceBase.LANGUAGE_DATA_STORE);

		if (_selectedLanguageIndex < 0 || _selectedLanguageIndex >= _languageCount)
		{
			setDefaultLanguageSelection();

			if (_selectedLanguageIndex == -1)
			{
				_setSelectedLanguage(0, true);
				return true;
			}

			return false;
		}

		_setSelectedLanguage(_selectedLanguageIndex, true);
		return false;
	}

	/// <summary>
	/// Leaves the index at -1 when no active code equals the locale language.
	/// </summary>
	private static void setDefaultLanguageSelection()
	{
		String locale = _getLocaleLanguage();

		if (locale != null)
		{
			for (int i = 0; i < _languageCount; i++)
			{
				String str = SpecialFunctions.extractToken(_activeLanguages, i, ',');

				if (str.Equals(locale))
				{
					_setSelectedLanguage(i, false);
					return;
				}
			}
		}

		_selectedLanguageIndex = -1;
	}


	private static String _getLocaleLanguage()
	{
		String localelang = null;

		try
		{
			localelang = "";
		}
		catch (Exception)
		{
		}
		if (localelang != null && !localelang.Equals(String.Empty))
		{
			// Keeps only the language part before '-' or '_'; for example, "en-US" becomes "en".
			int idx = localelang.IndexOf('-');

			if (idx == -1)
				idx = localelang.IndexOf('_');

			if (idx != -1)
				localelang = localelang.Substring(0, idx);

			if (!localelang.Equals(String.Empty))
			{
				if (Config.SUPPORTED_LANGUAGES.IndexOf(localelang) != -1)
				{
					// Locale ML is present in the JAR file, just return EN for the language.
					if (localelang.Equals("ml"))
						localelang = "en";

					return localelang;
				}
			}
		}

		return null;
	}

	private static void _setSelectedLanguage(int languageIdx, bool forceDataRefresh)
	{
		// Clamps the index first. The update is skipped when the index is unchanged, unless
		// forceDataRefresh is set.
		languageIdx = MathFunctions.limitBetween(languageIdx, 0, NimbusRoot.Instance.getLanguageCount());

		if ((!forceDataRefresh) && (languageIdx == _selectedLanguageIndex))
			return;

		_selectedLanguageIndex = languageIdx;

		_selectedLanguage = SpecialFunctions.extractToken(_activeLanguages, _selectedLanguageIndex, ',');
	}
}
