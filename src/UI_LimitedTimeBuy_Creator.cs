/// <summary>The LimitedTimeBuy screen.</summary>
public class UI_LimitedTimeBuy_Creator : UI_ScreenCreator
{
}
