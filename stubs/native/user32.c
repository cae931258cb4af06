/* 替身：Windows 的 user32，只含本库调用的三个函数。
   GetActiveWindow 通过 Mono 的嵌入接口读取 WinForms 的 Form.ActiveForm 及其 Handle（没有时为 0）；
   移动窗口是窗口系统的事，ReleaseCapture 与 SendMessageA 只是让代码能继续运行的空实现。 */
#include <stdint.h>
#include <stddef.h>

typedef struct _MonoObject MonoObject;
extern void *mono_image_loaded(const char *name);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_property_from_name(void *klass, const char *name);
extern MonoObject *mono_property_get_value(void *prop, void *obj, void **params, MonoObject **exc);
extern void *mono_object_unbox(MonoObject *obj);

intptr_t GetActiveWindow(void)
{
    MonoObject *exc = NULL, *form, *handle;
    void *image = mono_image_loaded("System.Windows.Forms");
    if (image == NULL) return 0;
    form = mono_property_get_value(mono_class_get_property_from_name(
        mono_class_from_name(image, "System.Windows.Forms", "Form"), "ActiveForm"), NULL, NULL, &exc);
    if (form == NULL || exc != NULL) return 0;
    handle = mono_property_get_value(mono_class_get_property_from_name(
        mono_class_from_name(image, "System.Windows.Forms", "Control"), "Handle"), form, NULL, &exc);
    if (handle == NULL || exc != NULL) return 0;
    return *(intptr_t *)mono_object_unbox(handle);
}

int ReleaseCapture(void)
{
    return 1;
}

int SendMessageA(intptr_t hwnd, unsigned int msg, unsigned int wParam, unsigned int lParam)
{
    return 0;
}
