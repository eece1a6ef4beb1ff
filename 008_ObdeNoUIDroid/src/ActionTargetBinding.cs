using System;
using MvvmCross.Binding.Bindings.Target;

namespace ObdeNo.UI.Droid
{
    /// <summary>The "Object" binding of an Action&lt;object&gt;: each new source value is passed to the action.</summary>
    public class ActionTargetBinding : MvxTargetBinding
    {
        public ActionTargetBinding(Action<object> target) : base(target)
        {
        }

        public override Type TargetType => typeof(object);

        public override void SetValue(object value)
        {
            ((Action<object>)Target)(value);
        }
    }
}
