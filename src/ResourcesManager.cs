/*
 * Loads assets by path from Unity's Resources folders and turns prefabs into placed scene objects.
 * Sprite, AudioClip and text loaders each call Resources.Load with a type filter and return the
 * result, except that the text loaders return an empty string instead of null. Prefab getters
 * first look the path up in a GameObjectsByName table reached through ResourceRegistry and, on a
 * miss, load the prefab and add it under that path. Spawn methods take a prefab from one of those
 * getters, instantiate it, optionally parent it, set local position and unit scale, and leave it
 * active or inactive. Awake publishes the component through ServiceLocator.AudioService, so that
 * reference exists only once Unity has awakened this object.
 */
using UnityEngine;
/// <summary>
/// As a MonoBehaviour it must sit on a GameObject for Unity to call Awake; the class keeps no
/// fields, so the prefabs these methods cache live in the ResourceRegistry tables, not in the
/// component.
/// </summary>
public class ResourcesManager : MonoBehaviour
{public UnityEngine.GameObject SpawnCachedPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = FetchCachedPrefab(path) as GameObject;
// If nothing loads at path, prefab is null and Instantiate throws an ArgumentException, so the
// path must name a prefab under a Resources folder.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
// With no parent the instance stays at the scene root, so this local position is also its world
// position.
gameObject.transform.localPosition = localPosition;
// Reparenting keeps world scale by rewriting localScale; for a unit-scale prefab placed under a
// parent of scale 2 it becomes 0.5, and this line sets it back to 1 so the object follows the
// parent and shows at size 2.
gameObject.transform.localScale=Vector3.one;
// Instantiate copies the prefab's active flag, so this makes the result active even when the
// prefab asset is saved inactive.
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.GameObject SpawnPrefabFromCache(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = LoadPrefabFromCache(path) as GameObject;
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.Sprite GetSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.GameObject LoadPrefabFromDictionary(string path)
{GameObject prefab;
// A hit returns the stored prefab without calling Resources.Load; a miss falls through to load the
// asset and record it.
if(ResourceRegistry.GetInstance1().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
// The direct cast throws InvalidCastException if the asset at path is not a GameObject, and gives
// null if nothing is there.
prefab = (GameObject)Resources.Load(path);
ResourceRegistry.GetInstance15().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject SpawnReadCachedPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = ReadPrefabCache(path) as GameObject;
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.GameObject SpawnCachedPrefabInactive(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = FetchCachedPrefab(path) as GameObject;
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
// Instantiate has already run Awake and OnEnable on an active prefab's components, so deactivating
// here calls OnDisable and holds back Start; the caller must activate the object itself.
gameObject.SetActive(false);
return gameObject;}
public string LoadTextContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
// A missing asset becomes an empty string, so LoadTextContent("absent") returns "" just as an
// empty file would, and callers cannot tell the two apart; every text reader here shares this
// body.
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
void Awake()
{ServiceLocator.AudioService.ResourcesManager = this;}
public UnityEngine.GameObject SpawnResolvedPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = GetPrefabOrLoad(path) as GameObject;
// GetPrefabOrLoad supplies the prefab, returning the table entry for path or loading and adding
// it.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public string ReadTextContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public GameObject LoadInstantiateGameObject(string path, Transform parent, Vector3 localPosition)
{GameObject prefab = LoadGameObject(path) as GameObject;
// LoadGameObject reaches its table through ResourceRegistry.Instance rather than a numbered
// GetInstance accessor.
GameObject instance = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{instance.transform.parent = parent;}
instance.transform.localPosition = localPosition;
instance.transform.localScale=Vector3.one;
instance.SetActive(true);
return instance;}
public GameObject LoadGameObject(string path)
{GameObject prefab;
// A hit skips Resources.Load; a miss loads the prefab, stores it under path and returns it.
if(ResourceRegistry.Instance.GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
// Paths are relative to a Resources folder and drop the extension, so "UI/Button" loads a prefab
// saved as Resources/UI/Button.prefab.
prefab = (GameObject)Resources.Load(path);
ResourceRegistry.Instance.GameObjectsByName.Add(path, prefab);
return prefab;}
public string GetTextContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.Sprite FetchSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public AudioClip LoadClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.AudioClip LoadMusicClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public string FetchTextContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.Sprite ReadSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public string ReadTextFile(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.AudioClip LoadSfxClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public string LoadTextFile(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public string GetTextFile(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public string FetchTextFile(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public string LoadTextAssetContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.GameObject SpawnObtainedPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = ObtainPrefab(path) as GameObject;
// ObtainPrefab supplies the prefab; a path with no prefab leaves null here and Instantiate throws.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.AudioClip LoadAmbientClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.AudioClip LoadVoiceClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public Sprite LoadSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public string ReadTextAssetContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.GameObject SpawnStoredPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = PrefabFromStore(path) as GameObject;
// The prefab comes from PrefabFromStore, which loads on a miss just like the other getters.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public string GetTextAssetContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public GameObject SpawnCachedPrefabAlt(string path, Transform parent, Vector3 localPosition)
{GameObject prefab = FetchCachedPrefab(path) as GameObject;
// Same steps as SpawnCachedPrefab, with the copy named instance rather than gameObject.
GameObject instance = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{instance.transform.parent = parent;}
instance.transform.localPosition = localPosition;
instance.transform.localScale=Vector3.one;
instance.SetActive(true);
return instance;}
public UnityEngine.GameObject SpawnPrefabCopy(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = LoadPrefabFromCache(path) as GameObject;
// The prefab comes from LoadPrefabFromCache, the same getter SpawnPrefabFromCache uses.
GameObject instance = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{instance.transform.parent = parent;}
instance.transform.localPosition = localPosition;
instance.transform.localScale=Vector3.one;
instance.SetActive(true);
return instance;}
public UnityEngine.AudioClip LoadJingleClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public string FetchTextAssetContent(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.GameObject SpawnFoundPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = FindOrLoadPrefab(path) as GameObject;
// FindOrLoadPrefab supplies the prefab; as in every spawn method, a new copy is made on each call
// while the prefab itself is shared.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.AudioClip LoadEffectClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public string ReadTextData(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public string LoadText(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public Sprite LoadIconSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.GameObject GetPrefabOrLoad(string path)
{UnityEngine.GameObject prefab;
// Found entries return at once; only a miss reaches Resources.Load below.
if(ResourceRegistry.GetInstance9().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
// The cast throws if the asset at path is not a GameObject.
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance9().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.Sprite LoadBackgroundSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.GameObject ResolvePrefab(string path)
{UnityEngine.GameObject prefab;
// ResolvePrefab follows the lookup, load and add steps used by the other prefab getters.
if(ResourceRegistry.GetInstance23().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance8().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.Sprite LoadPortraitSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.AudioClip LoadUiClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.GameObject TryPrefabCache(string path)
{UnityEngine.GameObject prefab;
// TryPrefabCache returns the table entry when present and otherwise loads the prefab.
if(ResourceRegistry.GetInstance28().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance3().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject SpawnLoadedPrefabInactive(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = LoadGameObject(path) as GameObject;
// LoadGameObject supplies the prefab for this inactive spawn.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
// The copy is returned inactive, so its Start waits until a caller activates it.
gameObject.SetActive(false);
return gameObject;}
public UnityEngine.Sprite LoadBannerSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.Sprite LoadButtonSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.GameObject LoadPrefabFromCache(string path)
{UnityEngine.GameObject prefab;
// A hit returns without loading; on a miss the prefab is loaded and added under path.
if(ResourceRegistry.GetInstance30().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance13().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject FindOrLoadPrefab(string path)
{UnityEngine.GameObject prefab;
// FindOrLoadPrefab returns the stored prefab when path is already in the table.
if(ResourceRegistry.GetInstance14().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance39().GameObjectsByName.Add(path, prefab);
return prefab;}
public string LoadTextData(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.GameObject PrefabLookup(string path)
{UnityEngine.GameObject prefab;
// PrefabLookup starts from the table and loads only on a miss.
if(ResourceRegistry.GetInstance28().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance6().GameObjectsByName.Add(path, prefab);
return prefab;}
public string GetTextData(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.AudioClip LoadAlertClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.AudioClip LoadDialogueClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.GameObject SpawnLookedUpPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = PrefabLookup(path) as GameObject;
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.AudioClip LoadChimeClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.GameObject RetrievePrefab(string path)
{UnityEngine.GameObject prefab;
// RetrievePrefab returns a stored prefab when one exists for path.
if(ResourceRegistry.GetInstance32().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance36().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject CachePrefabEntry(string path)
{UnityEngine.GameObject prefab;
// CachePrefabEntry checks the table before falling back to Resources.Load.
if(ResourceRegistry.GetInstance2().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance11().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject SpawnEntryPrefabInactive(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = CachePrefabEntry(path) as GameObject;
// CachePrefabEntry supplies the prefab for this inactive spawn.
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
// Awake and OnEnable have already run on an active prefab's copy; this call then triggers
// OnDisable.
gameObject.SetActive(false);
return gameObject;}
public UnityEngine.AudioClip LoadStingerClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public string ReadTextDocument(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public UnityEngine.GameObject PrefabFromStore(string path)
{UnityEngine.GameObject prefab;
// PrefabFromStore returns the stored prefab on a hit without loading.
if(ResourceRegistry.GetInstance1().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance10().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject SpawnRetrievedPrefab(string path, UnityEngine.Transform parent, UnityEngine.Vector3 localPosition)
{GameObject prefab = RetrievePrefab(path) as GameObject;
GameObject gameObject = GameObject.Instantiate(prefab) as GameObject;
if(parent != null)
{gameObject.transform.parent = parent;}
gameObject.transform.localPosition = localPosition;
gameObject.transform.localScale=Vector3.one;
gameObject.SetActive(true);
return gameObject;}
public UnityEngine.AudioClip LoadLoopClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.GameObject FetchCachedPrefab(string path)
{UnityEngine.GameObject prefab;
// FetchCachedPrefab backs SpawnCachedPrefab, SpawnCachedPrefabInactive and SpawnCachedPrefabAlt.
if(ResourceRegistry.GetInstance40().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance3().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.AudioClip LoadFanfareClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.GameObject ReadPrefabCache(string path)
{UnityEngine.GameObject prefab;
// ReadPrefabCache backs SpawnReadCachedPrefab and returns the table entry when present.
if(ResourceRegistry.GetInstance22().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance4().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.GameObject ObtainPrefab(string path)
{UnityEngine.GameObject prefab;
// ObtainPrefab backs SpawnObtainedPrefab and loads only on a miss.
if(ResourceRegistry.GetInstance8().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance25().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.AudioClip LoadWhooshClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.AudioClip LoadClickClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public string FetchTextData(string path)
{TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
if(textAsset == null)
{return string.Empty;}
return textAsset.text;}
public Sprite LoadEmblemSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.GameObject ProvidePrefab(string path)
{UnityEngine.GameObject prefab;
// ProvidePrefab returns the table entry for path when one exists and otherwise loads and adds the
// prefab.
if(ResourceRegistry.GetInstance29().GameObjectsByName.TryGetValue(path, out prefab))
{return prefab;}
prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load(path);
ResourceRegistry.GetInstance27().GameObjectsByName.Add(path, prefab);
return prefab;}
public UnityEngine.AudioClip LoadTapClip(string path)
{AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
return clip;}
public UnityEngine.Sprite LoadFrameSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
return sprite;}
public UnityEngine.Sprite LoadBadgeSprite(string path)
{Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
// Returns null when no Sprite exists at path.
return sprite;}}
