using System;
using System.Reflection;
using System.Reflection.Emit;

namespace SolnoLia.Dynamic
{
    /// <summary>
    /// Builds runtime types whose properties are only backed by a field.
    /// </summary>
    public class DynamicClass
    {

        /* With this method we create an empty public TypeBuilder with a default constructor */
        public TypeBuilder CreateTypeBuilder(string assemblyName, string moduleName, string typeName)
        {
            // The assembly is run-only and cannot be saved; each call defines a new dynamic
            // assembly in the current AppDomain.
            TypeBuilder typeBuilder = AppDomain
                .CurrentDomain
                .DefineDynamicAssembly(new AssemblyName(assemblyName), AssemblyBuilderAccess.Run)
                .DefineDynamicModule(moduleName)
                .DefineType(typeName, TypeAttributes.Public);

            // A public parameterless constructor lets the created type be built with
            // Activator.CreateInstance.
            typeBuilder.DefineDefaultConstructor(MethodAttributes.Public);
            return typeBuilder;
        }

        /* La méthode va créer une propriété avec son nom et son type sur le typeBuilder passé en paramètre */
        public void CreateAutoImplementedProperty(TypeBuilder builder, string propertyName, Type propertyType)
        {
            // The backing field is named with the m_ prefix, so two property names that differ
            // only after the prefix never clash, but a repeated property name would.
            const string PrivateFieldPrefix = "m_";
            const string GetterPrefix = "get_";
            const string SetterPrefix = "set_";

            //We create a private field
            FieldBuilder fieldBuilder = builder.DefineField(PrivateFieldPrefix + propertyName,
                                                            propertyType,
                                                            FieldAttributes.Private);

            //Création de la propritété passée en paramètre à cette méthode
            PropertyBuilder propertyBuilder = builder.DefineProperty(
                propertyName, PropertyAttributes.HasDefault, propertyType, null);

            //Ce sont les attributs de l'accesseur et du setter
            MethodAttributes GetSetAttr = MethodAttributes.Public |
                MethodAttributes.HideBySig | MethodAttributes.SpecialName;

            //The getter returns the value of the private field
            MethodBuilder getPropMethdBldr = builder.DefineMethod(
                            GetterPrefix + propertyName,
                            GetSetAttr, propertyType, Type.EmptyTypes);

            // Getter body: load this, read the field, return it.
            ILGenerator getIl = getPropMethdBldr.GetILGenerator();

            getIl.Emit(OpCodes.Ldarg_0);
            getIl.Emit(OpCodes.Ldfld, fieldBuilder);
            getIl.Emit(OpCodes.Ret);


            /*We create the setter*/
            MethodBuilder setPropMethdBldr =
                builder.DefineMethod(SetterPrefix + propertyName,
                                      GetSetAttr,
                                      null,
                                      new Type[] { propertyType });

            var setIl = setPropMethdBldr.GetILGenerator();

            // Setter body: load this and the value, then store the value in the field.
            setIl.Emit(OpCodes.Ldarg_0);
            setIl.Emit(OpCodes.Ldarg_1);
            setIl.Emit(OpCodes.Stfld, fieldBuilder);

            setIl.Emit(OpCodes.Ret);


            //We link the getter and setter to the property
            propertyBuilder.SetGetMethod(getPropMethdBldr);
            // Both accessors must be attached to the property, or reflection would see the
            // property as read-only or write-only.
            propertyBuilder.SetSetMethod(setPropMethdBldr);
        }


        public static object GetPropValue(object src, string propName)
        {
            // Throws NullReferenceException when src is null or when no public property has this
            // name.
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }



    }
}
