// Stand-in for the billing service: every purchase answers unpaid and credits nothing. Only a
// test's own call may set paid; then a purchase is confirmed to the shop.
public class BillingManager
{
    public static BillingManager instance = new BillingManager();

    public bool paid;

    public int lastRequest = -1;

    public bool _doAddCoins(int index)
    {
        lastRequest = index;
        if (!paid)
        {
            UnityEngine.Debug.Log("Billing: purchase " + index + " not paid");
            return false;
        }
        MonoInstance<UI_Store>.instance.ClickedConfirmButton(WindowConfirmationButtons.bt_Select);
        return true;
    }
}
