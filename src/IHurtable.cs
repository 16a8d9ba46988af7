/// <summary>
/// Contract for objects that can die, with a separate death-by-water path.
/// </summary>
public interface IHurtable
{
    void Die();
    bool IsDead { get; }
    void DieByWater(bool frozen);
}
