using Com.TELMEBEX.AppCode.User;
using Xunit;

namespace Com.TELMEBEX.Tests
{
    public class UserTests
    {
        [Fact]
        public void RegisteredUserLogsInOnlyWithTheRightPassword()
        {
            Fresh.Database();
            UserService users = new UserService();
            Assert.False(users.IsRegistUser());

            UserEntity user = new UserEntity { UserName = "admin", UserPass = "secret", Memberid = Com.TELMEBEX.AppCode.Common.PubShare.Memberid };
            Fresh.ClosingMessageBoxes(() => users.RegistUserInfo(user));
            Assert.True(users.IsRegistUser());

            bool wrong = true;
            int boxes = Fresh.ClosingMessageBoxes(() => wrong = users.UserLogin(new UserEntity { UserName = "admin", UserPass = "bad" }));
            Assert.False(wrong);
            Assert.Equal(1, boxes);
            Assert.True(users.UserLogin(new UserEntity { UserName = "admin", UserPass = "secret" }));
        }
    }
}
