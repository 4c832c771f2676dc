/*
 * Account profile model with plain public fields and no behavior or validation.
 */
namespace GameProtocol.model.login
{
    public class UserModel { public int id; public string username; public string nickname; public string phone; public string head; public int sex; public int rank; public int cash; public int coin; }
}
