#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using Resources2;

#endregion

namespace App.Editing
{
	#region Runtime Code


	/// <summary>
	/// Base class for objects that release resources when disposed.
	/// </summary>
	public abstract class DisposableBase : IDisposable
	{

		#region Construction and Destruction

		/// <summary>
		/// Ensures the object is disposed.
		/// </summary>
		~DisposableBase()
		{
			// Called from the finalizer with false, so overrides must not touch other managed
			// objects that may already have been finalized.
			DisposeCore( false );
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="DisposableBase" />
		/// class. The object is not disposed.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough]
		protected DisposableBase()
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Disposed flag accessor.
		/// </summary>
		public Boolean IsDisposed
		{
			get { return isDisposed; }
			private set { isDisposed = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Ensures the object is not disposed. If it is, this method throws a
		/// <see cref="ObjectDisposedException" />.
		/// </summary>
		public void ThrowIfDisposed()
		{
			// The condition is negated because the guard throws when its first argument is false;
			// the type name is passed as the ObjectDisposedException object name.
			Guard.ThrowIfWithArgs<ObjectDisposedException>( !IsDisposed, GetType().Name );
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public void Dispose()
		{
			DisposeCore( true );
			// Dispose has already run, so the finalizer is not needed.
			GC.SuppressFinalize( this );
		}

		#endregion

		#region Event Raising

		/// <summary>
		/// Releases the resources held by the object.
		/// </summary>
		/// <param name="disposeManagedResources">
		/// Indicates whether to dispose managed resources or only unmanaged
		/// resources.
		/// </param>
		protected abstract void ReleaseResources( Boolean disposeManagedResources );

		/// <summary>
		/// Cleanup handler.
		/// </summary>
		/// <param name="disposeManagedResources">
		/// Indicates whether to dispose managed resources or only unmanaged
		/// resources.
		/// </param>
		protected virtual void DisposeCore(Boolean disposeManagedResources)
		{
			// Makes disposal idempotent: a second Dispose, or the finalizer after Dispose, does
			// nothing.
			if (IsDisposed)
				return;

			OnDisposing(EventArgs.Empty);

			ReleaseResources(disposeManagedResources);

			// Set only after ReleaseResources returns, so if it throws the object still counts as
			// not disposed and a later call will try again.
			IsDisposed = true;

			OnDisposed(EventArgs.Empty);
		}

		/// <summary>
		/// Called just before the object is disposed.
		/// </summary>
		protected virtual void OnDisposing(EventArgs e)
		{
		}

		/// <summary>
		/// Called just after the object is disposed.
		/// </summary>
		protected virtual void OnDisposed(EventArgs e)
		{
		}

		#endregion
		#region Public Static Methods

		/// <summary>
		/// Clears the specified reference, calling its <see
		/// cref="IDisposable.Dispose" /> method, if any.
		/// </summary>
		public static void DisposeAndClear<TDisposable>(ref TDisposable target)
			where TDisposable : class, IDisposable
		{
			if (target == null)
				return;

			// The reference is cleared only after Dispose returns; if Dispose throws, the caller's
			// reference is kept.
			target.Dispose();
			target = null;
		}

		/// <summary>
		/// Clears the specified target, calling its <see
		/// cref="IDisposable.Dispose" /> method, if any.
		/// </summary>
		public static void DisposeIfNotNull(IDisposable target)
		{
			if (target != null)
				target.Dispose();
		}
		#endregion

		// **********************************************************
		// *** private fields                                     ***
		// **********************************************************
		#region Private Fields

		[global::System.Diagnostics.DebuggerBrowsable( global::System.Diagnostics.DebuggerBrowsableState.Never )]
		private Boolean isDisposed;

		#endregion
	}

	/// <summary>
	/// Utility to make raising events a bit easier and more consistent.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough]
	public static class EventRaiser
	{
		#region Public Static Methods

		/// <summary>
		/// Raises an <see cref="EventHandler" /> event.
		/// </summary>
		/// <param name="handler">The event handler.</param>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event data.</param>
		/// <remarks>
		/// This method checks that the given handler is not null before raising
		/// the event.
		/// </remarks>
		public static void Raise(EventHandler handler, Object sender, EventArgs e)
		{
			// A null handler is allowed and simply means no subscribers, but a null sender or
			// event data throws.
			Guard.ThrowIfArgumentNull(sender, "sender");
			Guard.ThrowIfArgumentNull(e, "e");

			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Raises an <see cref="EventHandler{TEventArgs}" /> event with the
		/// specified <see cref="EventArgs" /> type.
		/// </summary>
		/// <typeparam name="TEventArgs">The event data type.</typeparam>
		/// <param name="handler">The event handler.</param>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event data.</param>
		/// <remarks>
		/// This method checks that the given handler is not null before raising
		/// the event.
		/// </remarks>
		public static void RaiseGeneric<TEventArgs>(EventHandler<TEventArgs> handler,
			Object sender, TEventArgs e) where TEventArgs : EventArgs
		{
			Guard.ThrowIfArgumentNull(sender, "sender");
			Guard.ThrowIfArgumentNull(e, "e");

			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Invokes a <see cref="PropertyChangedEventHandler" /> if it is set.
		/// </summary>
		private static void InvokePropertyChanged(PropertyChangedEventHandler handler,
			INotifyPropertyChanged sender, PropertyChangedEventArgs e)
		{
			// Only asserted in debug builds because every public caller has already checked these
			// arguments.
			Debug.Assert(sender != null);
			Debug.Assert(e != null);

			if (handler != null)
				handler(sender, e);
		}

		/// <summary>
		/// Raises a <see cref="PropertyChangedEventHandler" /> event using the
		/// given expression to create the <see cref="PropertyChangedEventArgs"
		/// /> parameter.
		/// </summary>
		/// <typeparam name="T">Type containing the property.</typeparam>
		/// <param name="handler">The event handler.</param>
		/// <param name="sender">The event sender.</param>
		/// <param name="expression">The property expression.</param>
		/// <remarks>
		/// This method checks that the given handler is not null before raising
		/// the event. The expression is used to determine the name of the
		/// changed property.
		/// </remarks>
		public static void RaisePropertyChangedFor<T>(PropertyChangedEventHandler handler,
			INotifyPropertyChanged sender, Expression<Func<T>> expression)
		{
			Guard.ThrowIfArgumentNull(sender, "sender");

			// Only a plain member access such as () => Foo is accepted; any other lambda body
			// throws ArgumentException.
			String name = PropertyNameResolver.GetMemberName(expression);
			InvokePropertyChanged(handler, sender, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// Raises a <see cref="PropertyChangedEventHandler" /> event using the
		/// given string to create the <see cref="PropertyChangedEventArgs" />
		/// parameter.
		/// </summary>
		/// <param name="handler">The event handler.</param>
		/// <param name="sender">The event sender.</param>
		/// <param name="propertyName">The changed property's name.</param>
		/// <remarks>
		/// This method checks that the given handler is not null before raising
		/// the event.
		/// </remarks>
		public static void RaisePropertyChangedNamed(PropertyChangedEventHandler handler,
			INotifyPropertyChanged sender, String propertyName)
		{
			Guard.ThrowIfArgumentNull(sender, "sender");
			Guard.ThrowIfArgumentNull(propertyName, "propertyName");

			InvokePropertyChanged(handler, sender, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises a <see cref="PropertyChangedEventHandler" /> event using the
		/// given <see cref="PropertyChangedEventArgs" />.
		/// </summary>
		/// <param name="handler">The event handler.</param>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="PropertyChangedEventArgs" />.</param>
		/// <remarks>
		/// This method checks that the given handler is not null before raising
		/// the event.
		/// </remarks>
		public static void RaisePropertyChangedArgs(PropertyChangedEventHandler handler,
			INotifyPropertyChanged sender, PropertyChangedEventArgs e)
		{
			Guard.ThrowIfArgumentNull(sender, "sender");
			Guard.ThrowIfArgumentNull(e, "e");

			InvokePropertyChanged(handler, sender, e);
		}

		/// <summary>
		/// Raises an event through the given delegate
		/// using the given <see cref="EventArgs" />.
		/// </summary>
		/// <typeparam name="TEventArgs">The event data type.</typeparam>
		/// <param name="handler">The event handler.</param>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="EventArgs" />.</param>
		/// <remarks>
		/// This method checks that the given handler is not null before raising
		/// the event.
		/// </remarks>
		public static void RaiseDelegate<TEventArgs>(Delegate handler,
			Object sender, TEventArgs e) where TEventArgs : EventArgs
		{
			Guard.ThrowIfArgumentNull(sender, "sender");
			Guard.ThrowIfArgumentNull(e, "e");

			if (handler != null)
				handler.DynamicInvoke( new object[] { sender, e } );
		}

		#endregion
	}

	/// <summary>
	/// Methods for getting at metadata for class members.
	/// </summary>
	public static class PropertyNameResolver
	{
		#region Public Static Methods

		/// <summary>
		/// Gets the name of the member identified by the given expression.
		/// </summary>
		/// <typeparam name="T">Type containing the member.</typeparam>
		/// <param name="expression">Lambda expression identifying the member.
		/// </param>
		/// <returns>
		/// The name of the member identified by the given expression.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="expression" /> is null.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="expression" /> is not member-related.</exception>
		public static string GetMemberName<T>(Expression<Func<T>> expression)
		{
			Guard.ThrowIfArgumentNull(expression, "expression");
			MemberExpression memberExpression = expression.Body as MemberExpression;
			// The arguments are matched to an ArgumentException constructor at run time, giving
			// the message "Invalid expression." and the parameter name "expression".
			Guard.ThrowIfWithArgs<ArgumentException>(
				memberExpression != null,
				"Invalid expression.", "expression");
			return memberExpression.Member.Name;
		}

		#endregion
	}

	/// <summary>
	/// General-purpose utility to provide null- and type-checking for arguments.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough]
	public static class Guard
	{
		// **********************************************************
		// *** internal fields                                    ***
		// **********************************************************
		#region Internal Fields

		private const String exceptionArgumentName = "exception";
		private const String containerArgumentName = "container";
		private const String factoryArgumentName = "factory";

		/// <summary>
		/// Built once in the static constructor and used when a guard is misused, for example given
		/// a null exception, factory or container, or a factory that returns null.
		/// </summary>
		private static readonly Func<WrappedException> ExceptionNullErrorFactory;
		private static readonly Func<WrappedException> FactoryNullErrorFactory;
		private static readonly Func<WrappedException> FactoryReturnNullErrorFactory;
		private static readonly Func<WrappedException> LazyNullErrorFactory;
		private static readonly Func<WrappedException> LazyReturnNullErrorFactory;

		#endregion
		#region Construction and Destruction

		static Guard()
		{
			ExceptionNullErrorFactory = () => new WrappedException(
				new ArgumentNullException(exceptionArgumentName));
			FactoryNullErrorFactory = () => new WrappedException(
				new ArgumentNullException(factoryArgumentName));
			FactoryReturnNullErrorFactory = () => new WrappedException(
				new ArgumentException(LazyStringTable.axo(), factoryArgumentName));
			LazyNullErrorFactory = () => new WrappedException(
				new ArgumentNullException(containerArgumentName));
			LazyReturnNullErrorFactory = () => new WrappedException(
				new ArgumentException(LazyStringTable.axp(), containerArgumentName));
		}

		#endregion
		// **********************************************************
		// *** other methods                                      ***
		// **********************************************************
		#region Public Static Methods

		/// <summary>
		/// Checks that the given argument is true.
		/// </summary>
		/// <typeparam name="TException">Type of exception to throw if the
		/// argument is false.</typeparam>
		/// <param name="argument">True if okay, false if an exception needs
		/// to be thrown.</param>
		/// <exception cref="Exception">The specified exception type.
		/// </exception>
		public static void ThrowIfNull<TException>(Boolean argument, TException exception)
			where TException : Exception
		{
			Debug.Assert(exception != null);
			// The check is made on the value passed in; the guard throws only when it is false.
			if (argument)
				return;
			// A null exception would otherwise make the throw statement raise a
			// NullReferenceException; this reports the misuse as a WrappedException instead.
			Guard.ThrowIfFactory<WrappedException>(
				exception != null, ExceptionNullErrorFactory);
			throw exception;
		}

		/// <summary>
		/// Checks that the given argument is true.
		/// </summary>
		/// <typeparam name="TException">Type of exception to throw if the
		/// argument is false.</typeparam>
		/// <param name="argument">True if okay, false if an exception needs
		/// to be thrown.</param>
		/// <param name="args">Parameters of the exception constructor.</param>
		/// <exception cref="Exception">The specified exception type.
		/// </exception>
		public static void ThrowIfWithArgs<TException>(Boolean argument, params Object[] args)
			where TException : Exception
		{
			if (argument)
				return;

			Exception exception;
			try
			{
				// The exception is built by reflection from args; if no constructor fits them, the
				// reflection error is thrown wrapped in a WrappedException instead.
				exception = (Exception)Activator.CreateInstance( typeof( TException ),
					args );
			}
			catch ( Exception ex )
			{
				exception = new WrappedException( ex );
			}

			throw exception;
		}

		/// <summary>
		/// Checks that the given argument is true.
		/// </summary>
		/// <typeparam name="TException">Type of exception to throw if the
		/// argument is false.</typeparam>
		/// <param name="argument">True if okay, false if an exception needs
		/// to be thrown.</param>
		/// <param name="errorFactory">Method to call to get the exception
		/// to throw. If the return is null, another exception of a different
		/// type is thrown.</param>
		/// <exception cref="Exception">The specified exception type.
		/// </exception>
		public static void ThrowIfFactory<TException>(Boolean argument,
			Func<TException> errorFactory) where TException : Exception
		{
			Debug.Assert(errorFactory != null);
			if (argument)
				return;
			// These nested calls pass factories that are known not to be null and that never
			// return null, so they cannot recurse further.
			Guard.ThrowIfFactory<WrappedException>(
				errorFactory != null, FactoryNullErrorFactory);
			TException exception = errorFactory();
			Guard.ThrowIfFactory<WrappedException>(
				exception != null, FactoryReturnNullErrorFactory);
			throw exception;
		}

		/// <summary>
		/// Checks that the given argument is true.
		/// </summary>
		/// <typeparam name="TException">Type of exception to throw if the
		/// argument is false.</typeparam>
		/// <param name="argument">True if okay, false if an exception needs
		/// to be thrown.</param>
		/// <param name="container">Lazily initialised holder of an exception
		/// to throw. If the return is null, another exception of a different
		/// type is thrown.</param>
		/// <exception cref="Exception">The specified exception type.
		/// </exception>
		public static void ThrowIfLazy<TException>(Boolean argument,
			Lazy<TException> container) where TException : Exception
		{
			Debug.Assert( container != null );
			if ( argument )
				return;
			Guard.ThrowIfFactory<WrappedException>(
				container != null, LazyNullErrorFactory);
			Exception exception;
			try
			{
				// Lazy runs its initialiser on first access; an exception from it is wrapped
				// rather than allowed to escape.
				exception = container.Value;
			}
			catch (Exception ex)
			{
				exception = new WrappedException(ex);
			}
			Guard.ThrowIfFactory<WrappedException>(
				exception != null, LazyReturnNullErrorFactory);
			throw exception;
		}

		/// <summary>
		/// Checks that the specified argument is not null, and if it is,
		/// throws an <see cref="ArgumentNullException">
		/// ArgumentNullException</see> using the specified argument name.
		/// </summary>
		/// <param name="argument">The argument to validate.</param>
		/// <param name="argumentName">Name of the argument.</param>
		/// <exception cref="ArgumentNullException"><paramref name="argument" />
		/// is null.</exception>
		public static void ThrowIfArgumentNull<T>(T argument, String argumentName)
			where T : class
		{
			if (argument == null)
				throw new ArgumentNullException(argumentName);
		}

		#endregion
	}


	#endregion
}
