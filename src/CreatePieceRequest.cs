/// <summary>
/// Carries one generator piece type as the payload of a piece creation request.
/// </summary>
public struct CreatePieceRequest
{
    public GeneratorPieceTypes pieceType;
}
