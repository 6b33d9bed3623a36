// The files name UnityEngine.Object as Object beside usings that bring other Objects
// (UniScene.Object, Database.Object, System.Object).
global using Object = UnityEngine.Object;
