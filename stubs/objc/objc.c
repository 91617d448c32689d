/* Stand-in for libobjc's message entry points, for a machine without the Objective-C runtime.
   objc_msgSend and objc_msgSendSuper take the receiver (or the objc_super pair), the selector
   and up to two pointer-sized arguments, and hand them to the managed dispatcher that the
   stand-in platform assembly (stubs/Xamarin.Mac) registers at start. */
#include <stdint.h>

typedef intptr_t (*objc_standin_dispatcher) (intptr_t super, intptr_t receiver, intptr_t selector, intptr_t arg1, intptr_t arg2);

static objc_standin_dispatcher dispatcher;

void objc_standin_set_dispatcher (objc_standin_dispatcher value)
{
	dispatcher = value;
}

intptr_t objc_msgSend (intptr_t receiver, intptr_t selector, intptr_t arg1, intptr_t arg2)
{
	return dispatcher (0, receiver, selector, arg1, arg2);
}

intptr_t objc_msgSendSuper (intptr_t super, intptr_t selector, intptr_t arg1, intptr_t arg2)
{
	return dispatcher (1, super, selector, arg1, arg2);
}
