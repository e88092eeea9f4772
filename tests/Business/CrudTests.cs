/*
 * Runs one generic store, read, update and delete round trip against each listed business class,
 * found by name through reflection in the assembly that holds BaseBLL<>. Crud hands the name to
 * TestSite.Run, which calls StoreReadUpdateDelete. That method takes the model type from the
 * class's generic base and fills every declared property except the key with SampleValue. It then
 * drives Insert, Get, Select, Update and Delete through Invoke, which picks an overload by name,
 * argument count and the exact type of the first argument. The checks rely on the store holding no
 * rows of the entity when the round trip starts.
 */
using System;
using System.Collections;
using System.Reflection;
using Xunit;

namespace RaltaVio.Tests.Business
{
    /// <summary>
    /// Every BLL stores, reads back (Get and Select), updates and deletes one record of its entity.
    /// </summary>
    public class CrudTests
    {
        /// <summary>
        /// Each name is relative to RaltaVio.Business; a class listed here needs a static
        /// parameterless GetInstance and a direct base class whose first generic argument is the
        /// model, and that model needs a nested Key type.
        /// </summary>
        [Theory]
        [InlineData("BaseInfoMng.AdministratorBLL")]
        [InlineData("BaseInfoMng.BaseDictTagBLL")]
        [InlineData("BaseInfoMng.BaseHomePicsBLL")]
        [InlineData("BaseInfoMng.BaseLeaveMessageBLL")]
        [InlineData("BaseInfoMng.BaseTemplatesBLL")]
        [InlineData("BaseInfoMng.BusIssueInfoBLL")]
        [InlineData("BaseInfoMng.CompanyinfoBLL")]
        [InlineData("BaseInfoMng.LoginInfoBLL")]
        [InlineData("BaseInfoMng.ResUserBLL")]
        [InlineData("Bus.BaseExpressIncBLL")]
        [InlineData("Bus.EmailseverBLL")]
        [InlineData("Bus.FileListBLL")]
        [InlineData("Bus.FriendlinkBLL")]
        [InlineData("Bus.LeaveMsgMgntBLL")]
        [InlineData("Bus.LevelwordBLL")]
        [InlineData("Bus.MyallchildBLL")]
        [InlineData("Bus.MypaymentBLL")]
        [InlineData("Bus.OrderApplyBLL")]
        [InlineData("Bus.OrderApplyItemBLL")]
        [InlineData("Bus.PaymentapiBLL")]
        [InlineData("Bus.ProductsBLL")]
        [InlineData("Bus.ProductsTypeBLL")]
        [InlineData("Bus.UseraddressinfoBLL")]
        [InlineData("Bus.UsermenuBLL")]
        [InlineData("DownLoadMgnt.DownloadFileBLL")]
        [InlineData("DownLoadMgnt.DownloadFileTypeBLL")]
        [InlineData("NewsManager.NewsBLL")]
        [InlineData("NewsManager.NewstypeBLL")]
        [InlineData("OnlineService.BaseChatToolsBLL")]
        [InlineData("OnlineService.BaseChatToolsStyleBLL")]
        [InlineData("OnlineService.BaseMyChatToolsBLL")]
        public void Crud(string bllName)
        {
            TestSite.Run(StoreReadUpdateDelete, bllName);
        }

        static void StoreReadUpdateDelete(string bllName)
        {
            // Passing true makes GetType throw when the name does not resolve, so a misspelt entry
            // fails its case instead of yielding null.
            Type bllType = typeof(RaltaVio.Business.BaseBLL<>).Assembly.GetType("RaltaVio.Business." + bllName, true);
            object bll = bllType.GetMethod("GetInstance").Invoke(null, null);
            // The model is the first generic argument of the direct base class, as in
            // BaseBLL<Model>.
            Type modelType = bllType.BaseType.GetGenericArguments()[0];
            Type keyType = modelType.GetNestedType("Key");
            // The key property is the model property named like the first property of the nested
            // Key type; the loop below leaves it unset so Insert can assign it.
            PropertyInfo keyProperty = modelType.GetProperty(keyType.GetProperties()[0].Name);
            // DeclaredOnly keeps inherited properties out of both the filling and the comparison.
            PropertyInfo[] properties = modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

            object record = Activator.CreateInstance(modelType);
            // The first string property met becomes the field changed in the update step.
            PropertyInfo text = null;
            foreach (PropertyInfo property in properties)
            {
                if (property != keyProperty)
                {
                    property.SetValue(record, SampleValue(property.PropertyType, property.Name));
                    if (text == null && property.PropertyType == typeof(string))
                    {
                        text = property;
                    }
                }
            }

            Invoke(bll, "Insert", record);
            // The cast expects an int key that Insert has written back into the same record
            // object.
            int id = (int)keyProperty.GetValue(record);
            Assert.True(id > 0, "Insert sets the new key");
            object stored = Invoke(bll, "Get", Activator.CreateInstance(keyType, id));
            foreach (PropertyInfo property in properties)
            {
                // Every declared property, the key included, must read back equal to what was
                // written, so SampleValue's values have to survive a round trip through the store
                // unchanged.
                Assert.Equal(property.GetValue(record), property.GetValue(stored));
            }
            // Exactly one row is expected from Select, which is why the entity's store must start
            // empty.
            Assert.Single((IList)Invoke(bll, "Select"));

            text.SetValue(record, "changed");
            Invoke(bll, "Update", record);
            Assert.Equal("changed", text.GetValue(Invoke(bll, "Get", Activator.CreateInstance(keyType, id))));

            Invoke(bll, "Delete", record);
            // After Delete, Get on the old key returns null and Select returns an empty list.
            Assert.Null(Invoke(bll, "Get", Activator.CreateInstance(keyType, id)));
            Assert.Empty((IList)Invoke(bll, "Select"));
        }

        /// <summary>
        /// Returns the result of the first public method, inherited ones included, whose name and
        /// parameter count match and whose first parameter type equals the first argument's runtime
        /// type exactly, so a parameter typed as a base class or interface is not picked; with no
        /// arguments only the name and a zero count decide, and no match throws
        /// MissingMethodException.
        /// </summary>
        static object Invoke(object bll, string method, params object[] arguments)
        {
            foreach (MethodInfo m in bll.GetType().GetMethods())
            {
                if (m.Name == method && m.GetParameters().Length == arguments.Length
                    && (arguments.Length == 0 || m.GetParameters()[0].ParameterType == arguments[0].GetType()))
                {
                    return m.Invoke(bll, arguments);
                }
            }
            throw new MissingMethodException(bll.GetType().Name, method);
        }

        /// <summary>
        /// One fixed value per type: a string becomes "v" plus the property name, so Title gets
        /// vTitle and each string column differs; an enum takes its first defined value; anything
        /// else gets 3 converted, so int, long or decimal properties all hold 3, and a type
        /// Convert.ChangeType cannot produce from an int throws.
        /// </summary>
        static object SampleValue(Type type, string name)
        {
            if (type == typeof(string)) return "v" + name;
            // Whole seconds only, so a store that keeps time to the second still reads it back
            // equal.
            if (type == typeof(DateTime)) return new DateTime(2024, 1, 31, 10, 20, 30);
            if (type == typeof(bool)) return true;
            if (type.IsEnum) return Enum.GetValues(type).GetValue(0);
            return Convert.ChangeType(3, type);
        }
    }
}
