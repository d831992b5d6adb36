/// <summary>
/// Two integer indices, 0 and 1, named for context and data fields.
/// </summary>
internal sealed class CTransitions
   {
      internal const int FIELD_CONTEXT = 0;
      internal const int FIELD_DATA    = 1;
   }
