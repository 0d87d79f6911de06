/// <summary>Shared constants of the loaders; the *_STRING ones are switch labels, so const.</summary>
public class VariablesAssist
{
    public const string NUMBER_ONE_STRING = "1";
    public const string NUMBER_TWO_STRING = "2";
    public const string NUMBER_THREE_STRING = "3";
    public const string NUMBER_FOUR_STRING = "4";
    public const string NUMBER_FIVE_STRING = "5";
    public const string COLON_STRING = ":";
    public const int MIN_ZERO_VALUE = 0;
    public const int NUMBER_ONE = 1;
    public const bool BOOL_TRUE_VALUE = true;
    public const bool BOOL_FALSE_VALUE = false;
}
