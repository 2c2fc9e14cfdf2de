/// <summary>
/// Projectile subtype with no added behavior, giving arrows their own pool type.
/// </summary>
public class Arrow : Projectile {}
