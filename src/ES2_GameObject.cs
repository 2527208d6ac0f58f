using UnityEngine;

/// <summary>
/// Each component is stored as its ES2 type hash followed by its data, and the list is prefixed
/// with a count.
/// </summary>
public sealed class ES2_GameObject : ES2Type
{
    public ES2_GameObject() : base(typeof(UnityEngine.GameObject))
    {

    }

    public override void Write(object data, ES2Writer writer)
    {
        GameObject go = (GameObject)data;
        Component[] c = go.GetComponents(typeof(Component));
        // Only serialize components that have an ES2 type defined for them.
        System.Collections.Generic.List<Component> list = new System.Collections.Generic.List<Component>();
        // Components without a registered ES2Type are skipped, so they are neither saved nor
        // restored.
        foreach (Component comp in c)
        {
            if (ES2TypeManager.GetES2Type(comp.GetType()) != null)
                list.Add(comp);
        }
        writer.Write<int>(list.Count);
        foreach (Component comp in list)
        {
            ES2Type compES2Type = ES2TypeManager.GetES2Type(comp.GetType());
            writer.Write<int>(compES2Type.hash);
            writer.Write<Component>(comp);
        }
    }

    public override void Read(ES2Reader reader, object c)
    {

        GameObject go = (GameObject)c;
        int compCount = reader.Read<int>();
        for (int i = 0; i < compCount; ++i)
        {

            ES2Type compES2Type = ES2TypeManager.GetES2Type(reader.Read<int>());
            // Get the existing component for this gameobject if it exists (GameObjects tend to have Transform components added to them
            // at Creation).
            Component currComp = go.GetComponent(compES2Type.type);
            // If the component doesn't already exist then create a new one on the GO.
            if (currComp == null)
                currComp = go.AddComponent(compES2Type.type);

            reader.Read<object>(compES2Type, currComp);
        }
    }

    public override object Read(ES2Reader reader)
    {
        GameObject go = new GameObject();
        Read(reader, go);
        return go;
    }
}
