/// <summary>A fighter's effects; the sword trail is set when its character is built.</summary>
public class PlayerEffectCtrl
{
    public SwooshTest swooshTest;
}
