/// <summary>
/// Holds repository addresses as constants, one per kind of imported asset: sprite sheets, with
/// their case, GUI, dialog character, dialog background and minigame subfolders, exported bundles,
/// flow assets, and levels with configs. All but the levels and configs address share one host and
/// trunk.
/// </summary>
public class SVNUtils
{
  public const string SpriteSheetImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/SpriteSheets";

  public const string CasesImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/SpriteSheets/Cases";

  public const string GUIImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/SpriteSheets/GUI";

  public const string CharactersImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/SpriteSheets/Generic/dialog";

  public const string BackgroundsImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/SpriteSheets/Generic/dialog_background";

  public const string MinigameImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/SpriteSheets/Generic/minigames";

  public const string BundlesImport_repository = "https://svn.studio.example/svn/HOPA2/trunk/Articy/ArticyExport";

	public const string LevelAndConfigs_repository = "https://svn.legacy.example/svn/legacy-repo/R2G_Levels/SVN";

  public const string ArticyAssets_repository = "https://svn.studio.example/svn/HOPA2/trunk/Flow/Assets";
}
