/// <summary>
/// Integer ids for seven text box kinds, numbered 0 to 6, with COUNT holding how many there are.
/// </summary>
internal sealed class CTextBoxes
   {
      internal const int TEXT_BOX          = 0;
      internal const int SECTION           = 1;
      internal const int SUMMARY           = 2;
      internal const int MESSAGE_BOX       = 3;
      internal const int MESSAGE_BOX_BIG   = 4;
      internal const int PLATFORM_MESSAGE_BOX = 5;
      internal const int TEXT_BOX_STORY = 6;
      internal const int COUNT             = 7;
   }
