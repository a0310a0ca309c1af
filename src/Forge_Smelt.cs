/// <summary>
/// A forge (tag "forge") smelts the held ore whose TagsUsableWith names it when it is activated,
/// the way a fire cooks.
/// </summary>
public class Forge_Smelt : Fire_Cook {

    void Awake() {
        usableWithTag = "forge";
    }
}
