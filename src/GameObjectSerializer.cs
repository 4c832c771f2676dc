// ES2 Valid Type Scripts
using System;
using UnityEngine;
using System.Collections.Generic;
 
/// <summary>
/// Saves and restores a GameObject as a count followed by, for each component that has a registered
/// ES2Type, that type's hash and then the component's data. Read must consume these in the same
/// order that Write produced them.
/// </summary>
public sealed class GameObjectSerializer : ES2Type
{
 
    public    override void    Write( object data, ES2Writer writer ) {  UnityEngine.GameObject gameObject = (UnityEngine.GameObject) data;
 
	UnityEngine.Component[] allComponents = gameObject.GetComponents( typeof( UnityEngine.Component ) );
	List<UnityEngine.Component> supportedComponents         = new List<UnityEngine.Component>();
	// Components without a registered ES2Type are dropped, so the count written next matches the
	// number of entries that follow.
	foreach( UnityEngine.Component candidate in allComponents )  {  if( ES2TypeManager.GetES2Type( candidate.GetType() ) != null )  {  supportedComponents.Add( candidate );  }  }
 
	writer.Write<Int32>( supportedComponents.Count );
	foreach( Component component in supportedComponents )  {
		ES2Type componentType   = ES2TypeManager.GetES2Type( component.GetType() );
		writer.Write<Int32>(  componentType.hash   );
		writer.Write<Component>(  component   );
	}
	
}

    public    override object    Read( ES2Reader reader ) { UnityEngine.GameObject result = new UnityEngine.GameObject();  Read( reader, result );   return result; }

    public    override void    Read( ES2Reader reader, object obj ) { UnityEngine.GameObject gameObject = (UnityEngine.GameObject) obj;
 
	// A saved count of zero leaves the object unchanged.
	for( int          i  = reader.Read<Int32>(); i > 0;  --i     )	{
		ES2Type componentType      = ES2TypeManager.GetES2Type( reader.Read<Int32>() );
		// Reuses a component of that type already on the object, such as the Transform every
		// GameObject has, and adds one only when none is found.
		Component component    = gameObject.GetComponent( componentType.type );
		if( component == null	) {  component =  gameObject.AddComponent( componentType.type );  }
		reader.Read<object>( componentType, component );
	}
	
}

    public GameObjectSerializer() : base( typeof( UnityEngine.GameObject ) ) { }

}
