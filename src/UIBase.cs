/// <summary>What every screen and panel wrapper offers its callers.</summary>
public interface UIBase
{
    void Show();
    void Hide();
    void EnableButtons();
    void DisableButtons();
    bool IsShowing();
}
