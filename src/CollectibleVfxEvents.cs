/// <summary>
/// Defines two event identifiers, one per collectible kind: coin and fix item.
/// </summary>
public enum CollectibleVfxEvents {
    CoinCollected,
    FixItemCollected
}
