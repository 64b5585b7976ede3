using System;

namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// Wraps another bootable and hands every call on to it. It is no Bootable, so App's
    /// reflection creates no decorator.
    /// </summary>
    public abstract class BootableDecorator : IBootable
    {
        private readonly IBootable bootable;

        #region Constructors

        protected BootableDecorator(ref IBootable bootable)
        {
            this.bootable = bootable;
        }

        #endregion Constructors

        #region Properties

        public string Name
        {
            get { return this.bootable.Name; }
        }

        #endregion Properties

        #region Events

        public virtual event BootableEventHandler OnFinish;
        public virtual event BootableEventHandler OnError;

        #endregion Events

        #region Methods

        public bool IsAcceptedExtension(string path)
        {
            return this.bootable.IsAcceptedExtension(path);
        }

        /// <summary>
        /// The wrapped bootable reports a failure through the context and returns normally, so a
        /// failure is thrown from here to reach the decorator's error handling.
        /// </summary>
        public virtual void Generate(object sender, BootableContext context)
        {
            this.bootable.Generate(sender, context);
            if (context.HasError)
            {
                throw new InvalidOperationException(context.ExceptionCaughtedMessage);
            }
        }

        public virtual void Cancel(object sender, BootableContext context)
        {
            this.bootable.Cancel(sender, context);
        }

        #endregion Methods
    }
}
