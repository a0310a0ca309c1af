/*
 * Saves deployed objects in four parallel PlayerPrefsX arrays (names, positions, rotations,
 * params), where index i in each array describes the same object. DeployedGameObjects keeps the
 * same order, so an object's list index is also its save index. On Start, when playing offline,
 * every saved object is rebuilt from Resources. SaveThisDeploy appends one entry to each array,
 * UnsaveThisDeply removes one entry by index, and the two param methods read or overwrite the
 * param at that index, always locating the object by GetInstanceID.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeployableSaveManager : MonoBehaviour {
	/// <summary>
	/// The order must match the saved arrays, because each lookup turns an object's position in
	/// this list into the index used on the arrays.
	/// </summary>
	public List<GameObject> DeployedGameObjects =new List<GameObject>();

	/// <summary>
	/// These are scratch lists for UnsaveThisDeply: each is filled from its saved array, has one
	/// element removed, is written back and is then cleared.
	/// </summary>
	List<string> deployableNames = new List<string>();
	List<Vector3> deployablePositions = new List<Vector3>();
	List<Quaternion> deployableRotations = new List<Quaternion>();
	List<string> deployableParams = new List<string>();

	void Start (){
		// Loading happens only when a MEMORY object exists and its MultiplayerMemory reports
		// PlayingOnline as false. Without MEMORY, nothing is loaded.
		if(GameObject.Find("MEMORY")!=null && GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline==false){
			LoadAllDeployedObjects();
		}
	}

	void LoadAllDeployedObjects(){
		string[] names = PlayerPrefsX.GetStringArray("DeployableNames");
		Vector3[] positions = PlayerPrefsX.GetVector3Array("DeployablePositions");
		Quaternion[] rotations = PlayerPrefsX.GetQuaternionArray("DeployableRotations");
		string[] depladParams = PlayerPrefsX.GetStringArray("DeployableParams");
		// The loop runs over the names array and reads the other three arrays with the same i, so
		// each of them must be at least as long as names.
		for (int i=0; i<names.Length;i++){
			// A saved name such as "Crate" loads "Prefabs/Deployed/Deployed_Crate".
			GameObject obj = (GameObject) Instantiate(Resources.Load("Prefabs/Deployed/Deployed_"+names[i], typeof(GameObject)),positions[i],rotations[i]);
			// Appending the index keeps names distinct; the third loaded object, for example, gets
			// "_2" added.
			obj.name += "_"+i;
			// The saved param reaches the new object as a one-element instantiationData array, so
			// every deployed prefab needs a PhotonView.
			obj.GetComponent<PhotonView>().instantiationData = new object[]{depladParams[i]};
			DeployedGameObjects.Add(obj);
		}
	}

	/// <summary>
	/// Each array is read, grown by one and written back. With three saved entries, the new entry
	/// lands at index 3, which is also the index the object takes when it is added last to
	/// DeployedGameObjects.
	/// </summary>
	public void SaveThisDeploy(GameObject deployedGameObject, string deployName, Vector3 pos, Quaternion rot, string deployableParam=""){  
		//deployableParam string ist für besondere Fähigkeiten bestimmt, damit ich z.B. Slots mit deployables mit möglichen skps belegen kann zu Beginn

		string[] names = PlayerPrefsX.GetStringArray("DeployableNames");
		int NewArrayLength = names.Length;
		System.Array.Resize(ref names, NewArrayLength + 1);
		names[NewArrayLength] = deployName;
		PlayerPrefsX.SetStringArray("DeployableNames", names);

		Vector3[] positions = PlayerPrefsX.GetVector3Array("DeployablePositions");
		NewArrayLength = positions.Length;
		System.Array.Resize(ref positions, NewArrayLength + 1);
		positions[NewArrayLength] = pos;
		PlayerPrefsX.SetVector3Array("DeployablePositions", positions);		//Abschluss der Positionsarray

		Quaternion[] rotations = PlayerPrefsX.GetQuaternionArray("DeployableRotations");
		NewArrayLength = rotations.Length;
		System.Array.Resize(ref rotations, NewArrayLength + 1);
		rotations[NewArrayLength] = rot;
		PlayerPrefsX.SetQuaternionArray("DeployableRotations", rotations);

		string[] depladParams = PlayerPrefsX.GetStringArray("DeployableParams");
		NewArrayLength = depladParams.Length;
		System.Array.Resize(ref depladParams,NewArrayLength +1);
		depladParams[NewArrayLength] = deployableParam;
		PlayerPrefsX.SetStringArray("DeployableParams",depladParams);

		string result = string.Join(",",names);

		DeployedGameObjects.Add(deployedGameObject);

	}


	/// <summary>
	/// An object not found in DeployedGameObjects leaves everything unchanged. Otherwise the same
	/// index is removed from the list and from all four arrays, so later entries shift down
	/// together and stay aligned.
	/// </summary>
	public void UnsaveThisDeply(GameObject deployedGameObject){
		int thisID = deployedGameObject.GetInstanceID();
		int loadedIndex = -1;
		for (int i=0; i<DeployedGameObjects.Count;i++){
			if(DeployedGameObjects[i].GetInstanceID() == thisID){
				loadedIndex = i;
				break;
			}
		}
		if(loadedIndex!=-1){
			DeployedGameObjects.RemoveAt(loadedIndex);
			// Clearing each scratch list after writing it back lets the next call start empty.
			deployableNames.AddRange(PlayerPrefsX.GetStringArray("DeployableNames"));
			deployableNames.RemoveAt(loadedIndex);
			PlayerPrefsX.SetStringArray("DeployableNames",deployableNames.ToArray());
			string result = string.Empty;
			foreach (string tmp in deployableNames) {
				result += tmp + ",";
			}
			deployableNames.Clear();
			
			deployablePositions.AddRange(PlayerPrefsX.GetVector3Array("DeployablePositions"));
			deployablePositions.RemoveAt(loadedIndex);
			PlayerPrefsX.SetVector3Array("DeployablePositions",deployablePositions.ToArray());
			deployablePositions.Clear();
			
			deployableRotations.AddRange(PlayerPrefsX.GetQuaternionArray("DeployableRotations"));
			deployableRotations.RemoveAt(loadedIndex);
			PlayerPrefsX.SetQuaternionArray("DeployableRotations",deployableRotations.ToArray());
			deployableRotations.Clear();

			deployableParams.AddRange(PlayerPrefsX.GetStringArray("DeployableParams"));
			deployableParams.RemoveAt(loadedIndex);
			PlayerPrefsX.SetStringArray("DeployableParams",deployableParams.ToArray());
			deployableParams.Clear();
		}
	}
	/// <summary>
	/// Objects that are not tracked are ignored.
	/// </summary>
	public void UpdateThisDeployableParamData(GameObject deployedGameObject, string newParam){
		int thisID = deployedGameObject.GetInstanceID();
		int loadedIndex = -1;
		for (int i=0; i<DeployedGameObjects.Count;i++){
			if(DeployedGameObjects[i].GetInstanceID() == thisID){
				loadedIndex = i;
				break;
			}
		}
		
		if(loadedIndex!=-1){
			string[] depladParams = PlayerPrefsX.GetStringArray("DeployableParams");
			depladParams[loadedIndex]= newParam;

			PlayerPrefsX.SetStringArray("DeployableParams",depladParams);
		}
		
	}
	/// <summary>
	/// Returns an empty string when the object is not tracked.
	/// </summary>
	public string GetThisDeployableParamData(GameObject deployedGameObject){
		int thisID = deployedGameObject.GetInstanceID();
		int loadedIndex = -1;
		for (int i=0; i<DeployedGameObjects.Count;i++){
			if(DeployedGameObjects[i].GetInstanceID() == thisID){
				loadedIndex = i;
				break;
			}
		}
		if(loadedIndex!=-1){
			string[] depladParams = PlayerPrefsX.GetStringArray("DeployableParams");
			string DeployableParam = depladParams[loadedIndex];

			return DeployableParam;
		}
		return string.Empty;
	}
}
