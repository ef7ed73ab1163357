/*
 * Edits the signed-in user's profile through ProfileUtility.EditProfile and checks that the new
 * name and introduction reach Global.UserData.
 */
using Network;
using Next;
using Xunit;

/// <summary>The profile edit: ProfileUtility.EditProfile against the game server stand-in.</summary>
public sealed class ProfileTests : SignedInUser
{
    [Fact]
    public void EditProfileSendsNameAndIntroduction()
    {
        EditProfileResponse edited = null;
        string failed = null;
        ProfileUtility.EditProfile(response => edited = response, code => failed = code, "Alicia", "hello");
        // Either callback ends the wait, so a failure stops it early and then fails the null check
        // below.
        Assert.True(Host.RunUntil(() => edited != null || failed != null));

        Assert.Null(failed);
        Assert.Equal("Alicia", Global.UserData.Name);
        Assert.Equal("hello", Global.UserData.Introduction);
    }
}
