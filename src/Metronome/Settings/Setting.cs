/*
 * Wraps one named entry of the application's isolated-storage settings together with a default
 * value. The first read loads the stored value, or stores the default when the key is missing, and
 * caches the result. Writes update storage and the cache together. ForceRefresh drops the cache so
 * the next read goes back to storage.
 */
using System.IO.IsolatedStorage;

//1.当某些属性进行改变时，处理just once的事件。 若某些选项进行了改变，只处理一次
//2.定义了一组方法，用以设置属性值，并在改变时引起just once事件
//反正就是一组提供了简单设置属性值的方法

namespace Metronome.Settings
{
    public class Setting<T>
    {
        //声明也是变量，私有化
        string name;

        T value;
        T defaultValue;
        bool hasValue;

        //构造函数的创建，为设置里面的值赋值
        public Setting(string name, T defaultValue)
        {
            this.name = name;
            this.defaultValue = defaultValue;
        }

        //创建公共属性值
        public T Value
        {
            get
            {
                //试图读应用程序设置
                if (!hasValue)
                {
                    //若应用程序设置不存在，取默认值，并保存默认值
                    if (!IsolatedStorageSettings.ApplicationSettings.TryGetValue(name, out value))
                    {
                        value = defaultValue;
                        // Storing the default means the key exists from then on, so later reads
                        // find it.
                        IsolatedStorageSettings.ApplicationSettings[name] = value;
                    }
                    // Set on both paths, so later reads skip storage until ForceRefresh or a
                    // write.
                    hasValue = true;
                }
                return value;
            }
            set
            {
                IsolatedStorageSettings.ApplicationSettings[name] = value;
                this.value = value;
                hasValue = true;
            }
        }

        //创建公共属性值
        public T DefaultValue
        {
            get { return defaultValue; }
        }

        //设置了有关只进行一次应用程序设置检测时出现标记，改变后也会引起改变
        public void ForceRefresh()
        {
            hasValue = false;
        }
    }
}
