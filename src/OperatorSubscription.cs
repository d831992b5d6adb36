/// <summary>
/// Adds no members and only links ResourceLoading into the class chain.
/// </summary>
internal abstract class OperatorSubscription : ResourceLoading {
}
