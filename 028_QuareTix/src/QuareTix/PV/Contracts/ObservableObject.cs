/*
 * Base class for view models that report property changes through INotifyPropertyChanged.
 * Subclasses call RaisePropertyChanged with either a name or a property lambda, and the lambda is
 * checked and reduced to its name. Raising reads the handler field once, fires it with args from a
 * cache shared by all instances, then calls the AfterPropertyChanged hook. Subscriptions update
 * the handler field with a compare-and-swap loop, and the args cache is guarded by a lock on the
 * type object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;

namespace QuareTix.PV.Contracts
{
    [Serializable]
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds one args object per distinct property name, shared by every instance and subclass;
        /// entries are never removed, so it grows by one for each new name raised.
        /// </summary>
        private static readonly Dictionary<string, PropertyChangedEventArgs> _propertyChangedEventArgsCache;

        /// <summary>
        /// Keeps the subscriber list out of serialization, so a deserialized instance starts with
        /// no subscribers.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var handler2 = this._propertyChanged;
                PropertyChangedEventHandler handler3;

                // Builds the combined delegate from the value just read and stores it only if the
                // field still holds that value; if another thread changed it in between,
                // CompareExchange returns the newer value and the loop combines again, so no
                // concurrent subscription is lost.
                do
                {
                    handler3 = handler2;
                    var newValue = (PropertyChangedEventHandler)Delegate.Combine(handler3, value);
                    handler2 = Interlocked.CompareExchange(ref _propertyChanged, newValue, handler3);
                } while (handler2 != handler3);
            }
            remove
            {
                var handler2 = this._propertyChanged;
                PropertyChangedEventHandler handler3;

                // Same retry loop as add; removing a handler that was never subscribed leaves the
                // list unchanged.
                do
                {
                    handler3 = handler2;
                    var newValue = (PropertyChangedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = Interlocked.CompareExchange(ref _propertyChanged, newValue, handler3);
                } while (handler2 != handler3);
            }
        }

        static ObservableObject()
        {
            _propertyChangedEventArgsCache = new Dictionary<string, PropertyChangedEventArgs>();
        }

        protected ObservableObject()
        {
        }

        // PropertyChangedEventArgs はキャッシュし再利用
        public static PropertyChangedEventArgs GetPropertyChangedEventArgs(string propertyName)
        {
            // RaisePropertyChanged reaches this check only when there are subscribers, so with
            // none an empty name goes unchecked.
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName は null または String.Empty にはできません。");
            }

            PropertyChangedEventArgs args;

            // Makes check-then-add atomic, so two threads raising the same new name get one shared
            // object instead of a duplicate-key exception from Add.
            lock (typeof(ObservableObject))
            {
                if (!_propertyChangedEventArgsCache.ContainsKey(propertyName))
                {
                    _propertyChangedEventArgsCache.Add(propertyName, new PropertyChangedEventArgs(propertyName));
                }
                args = _propertyChangedEventArgsCache[propertyName];
            }

            return args;
        }

        protected virtual void AfterPropertyChanged(string propertyName)
        {

        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Reading the field once keeps a handler removed on another thread after the null
            // check from causing a null invocation.
            var propertyChanged = _propertyChanged;

            if (propertyChanged != null)
            {
                var args = GetPropertyChangedEventArgs(propertyName);
                propertyChanged(this, args);
            }

            // Runs after the event and also when nobody is subscribed.
            AfterPropertyChanged(propertyName);
        }

        /// <summary>
        /// ラムダ式で指定したプロパティを通知する
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpresssion)
        {
            // For example, () => Caption on a subclass with a Caption property yields "Caption".
            var propertyName = GetPropertyName(propertyExpresssion);
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// ラムダ式からプロパティ名を取得する
        /// </summary>
        private string GetPropertyName<PropertyType>(Expression<Func<PropertyType>> propertyExpresssion)
        {
            if (propertyExpresssion == null)
            {
                throw new ArgumentNullException("propertyExpresssion");
            }

            var body = propertyExpresssion.Body as MemberExpression;
            if (body == null)
            {
                throw new ArgumentException("'propertyExpresssion' はプロパティを参照するラムダ式ではありません", "propertyExpresssion");
            }

            var property = body.Member as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException("'propertyExpresssion' はプロパティを参照するラムダ式ではありません", "propertyExpresssion");
            }

            // Accepts properties declared on this class or a base type; a property of an unrelated
            // class is rejected.
            if (!property.DeclaringType.IsAssignableFrom(this.GetType()))
            {
                throw new ArgumentException("'propertyExpresssion' が参照するプロパティはこのクラスのプロパティではありません", "propertyExpresssion");
            }

            // Passing true also finds non-public getters, so a property with a private get still
            // qualifies.
            var getMethod = property.GetGetMethod(true);
            if (getMethod == null)
            {
                throw new ArgumentException("'propertyExpresssion' が参照するプロパティには get アクセサがありません", "propertyExpresssion");
            }

            if (getMethod.IsStatic)
            {
                throw new ArgumentException("'propertyExpresssion' が参照するプロパティは static プロパティです", "propertyExpresssion");
            }

            return body.Member.Name;
        }

        [Conditional("DEBUG")]
        private void VerifyPropertyName(string propertyName)
        {
            var type = GetType();
            if (type.GetProperty(propertyName) == null)
            {
                String.Format("警告：プロパティ '{0}' がこのクラス '{1}' には見つかりません。", propertyName, type.FullName);
            }
        }
    }
}
