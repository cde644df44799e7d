/// <summary>
/// The scenes the game can go to; ManagerGame.SelectSceneToGo loads the scene of the same name.
/// </summary>
public enum SceneSelect {
    Scene_MainMenu,
    Scene_DressRoom
}
