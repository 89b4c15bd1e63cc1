/// <summary>
/// A view with no fields of its own, only ViewMono's behaviour.
/// </summary>
public class GameView : ViewMono
{
}
