/// <summary>
/// A player entry of ConstCommon.listUser.
/// </summary>
public class User {
}
