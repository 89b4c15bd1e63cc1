/// <summary>
/// The presenter for GameView; it adds nothing to ViewPresenterMono.
/// </summary>
public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView>
{
}
