/// <summary>
/// Return codes of GameValue.IsUpBtn: released off the button, or released on it.
/// </summary>
public class BtnState {
	public const int BTN_UPING = 1;
	public const int BTN_CLICK = 2;
}
