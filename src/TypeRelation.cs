using System.Collections.Generic;
using System;
using System.Reflection;

/// <summary>
/// Builds the list of extra types handed to XmlSerializer, so subclasses of SerializeMetadata in
/// the list can be read back.
/// </summary>
public static class  TypeRelation 
{
	public static readonly Type[] extraTypes = new Type[]{};
    public static Type[] types = null;

    static TypeRelation()
    {
        makeRelation();
    }

    static void makeRelation()
    {
        List<Type> listTypes = new List<Type>();

        foreach (Type t in extraTypes)
        {
            listTypes.Add(t);
        }
        Type[] allTypes = Assembly.GetExecutingAssembly().GetTypes();

        foreach (Type t in allTypes)
        {
            // For a subclass inside a namespace, every class in that namespace but the static ones
            // (the serializer refuses those) is added, with duplicates when several subclasses share it.
            if (t.IsClass && t.IsSubclassOf(typeof(SerializeMetadata)))
            {
                //Verifica se possui um nameSpace, se tiver busca preencher tudo com o nameSpace;
                if (t.Namespace != null && t.Namespace.Trim().Length > 0)
                {
                    string nameSpace = t.Namespace;
                    //Busca as classes que correspondem ao nameSpace procurado.
                    foreach (Type t2 in allTypes)
                    {
                        if (t2.IsClass && !(t2.IsAbstract && t2.IsSealed) && t2.Namespace != null && t2.Namespace.Equals(nameSpace))
                        {
                            listTypes.Add(t2);
                        }
                    }
                }
                else
                {
                    listTypes.Add(t);
                }
            }
        }

        // types stays null when nothing is found, and the serializer is then built without extra
        // types.
        if (listTypes.Count > 0)
        {
            TypeRelation.types = listTypes.ToArray();
        }

    }

    public static Type[] getRelationTypes()
    {
        return TypeRelation.types;
    }

}
