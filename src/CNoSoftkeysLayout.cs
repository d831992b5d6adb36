/// <summary>
/// Bit flags that may be combined.
/// </summary>
internal sealed class CNoSoftkeysLayout
   {
      /// <summary>
      /// 1 = Both soft keys as list items
      /// </summary>
      internal const int BOTH_SOFTKEYS_AS_LIST_ITEMS   = 1;

      /// <summary>
      /// 2 = Primary soft key as a list item
      /// </summary>
      internal const int PRIMARY_SOFTKEY_AS_LIST_ITEM = 2;

      /// <summary>
      /// 4 = Hold down MENU_OK to display soft key list
      /// </summary>
      internal const int FORCE_LIST_SELECTION = 4;
   }
